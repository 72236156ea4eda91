namespace DroneAssist.Resources.Localization {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан смарт-средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или заново постройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizeResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizeResource() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DroneAssist.Resources.Localization.LocalizeResource", typeof(LocalizeResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на О приложении.
        /// </summary>
        internal static string AboutText {
            get {
                return ResourceManager.GetString("AboutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на AI ассистент.
        /// </summary>
        internal static string AIAssistantText {
            get {
                return ResourceManager.GetString("AIAssistantText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на AI ассистент сейчас занят.
        ///Пожалуйста подождите.
        /// </summary>
        internal static string AIBusyMessage {
            get {
                return ResourceManager.GetString("AIBusyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Есть ли полеты в запретной зоне&quot;.
        /// </summary>
        internal static string AIFlyNFZ {
            get {
                return ResourceManager.GetString("AIFlyNFZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Есть ли ограничения по полетам&quot;.
        /// </summary>
        internal static string AIFlyRestriction {
            get {
                return ResourceManager.GetString("AIFlyRestriction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Есть подходящая погода для полета.
        /// </summary>
        internal static string AIFlyWeather {
            get {
                return ResourceManager.GetString("AIFlyWeather", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Где мне полетать&quot;.
        /// </summary>
        internal static string AIPlaceForFly {
            get {
                return ResourceManager.GetString("AIPlaceForFly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Летательные поля в радиусе 5 км (m_airport).
        /// </summary>
        internal static string AirMapAirportType {
            get {
                return ResourceManager.GetString("AirMapAirportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контролируемо воздушное пространство (m_controlled_airspace).
        /// </summary>
        internal static string AirMapControlledAirspaceType {
            get {
                return ResourceManager.GetString("AirMapControlledAirspaceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертолетные площадки (m_heliport).
        /// </summary>
        internal static string AirMapHeliportType {
            get {
                return ResourceManager.GetString("AirMapHeliportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Больницы (m_hospital).
        /// </summary>
        internal static string AirMapHospitalType {
            get {
                return ResourceManager.GetString("AirMapHospitalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Паркинг (m_park).
        /// </summary>
        internal static string AirMapParkType {
            get {
                return ResourceManager.GetString("AirMapParkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Электростанции (m_power_plant).
        /// </summary>
        internal static string AirMapPowerPlantType {
            get {
                return ResourceManager.GetString("AirMapPowerPlantType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тюрьмы (m_prison).
        /// </summary>
        internal static string AirMapPrisonType {
            get {
                return ResourceManager.GetString("AirMapPrisonType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Школы (m_school).
        /// </summary>
        internal static string AirMapSchoolType {
            get {
                return ResourceManager.GetString("AirMapSchoolType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Воздушные пространства с особыми правилами (m_special_use_airspace).
        /// </summary>
        internal static string AirMapSpecialUseAirspaceType {
            get {
                return ResourceManager.GetString("AirMapSpecialUseAirspaceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вресменные ограничения (m_temporary_flight_restrictions).
        /// </summary>
        internal static string AirMapTemporaryFlightRestrictionsType {
            get {
                return ResourceManager.GetString("AirMapTemporaryFlightRestrictionsType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лесные пожары (m_wildfire).
        /// </summary>
        internal static string AirMapWildfireType {
            get {
                return ResourceManager.GetString("AirMapWildfireType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аэропорты.
        /// </summary>
        internal static string AirportText {
            get {
                return ResourceManager.GetString("AirportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Привет мой name это Drone assist! 
        ///Вы можете спросить, что мне нельзя делать в районе (например, Спасск-Дальний).
        /// </summary>
        internal static string AIWelcomeMessage {
            get {
                return ResourceManager.GetString("AIWelcomeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Области опасности&quot;.
        /// </summary>
        internal static string AlertAreas {
            get {
                return ResourceManager.GetString("AlertAreas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        internal static string AlertDescription {
            get {
                return ResourceManager.GetString("AlertDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действительно.
        /// </summary>
        internal static string AlertEffective {
            get {
                return ResourceManager.GetString("AlertEffective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Событие.
        /// </summary>
        internal static string AlertEvent {
            get {
                return ResourceManager.GetString("AlertEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Истекает.
        /// </summary>
        internal static string AlertExpires {
            get {
                return ResourceManager.GetString("AlertExpires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Инструкция.
        /// </summary>
        internal static string AlertInstruction {
            get {
                return ResourceManager.GetString("AlertInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        internal static string AlertNote {
            get {
                return ResourceManager.GetString("AlertNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дроны могут летать выше 400 фунтов (120 м) AGL разрешение от диспетчерской вышки.
        /// </summary>
        internal static string AltitudeZonesDescription {
            get {
                return ResourceManager.GetString("AltitudeZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Районы Высоты&quot;.
        /// </summary>
        internal static string AltitudeZonesTitle {
            get {
                return ResourceManager.GetString("AltitudeZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить данные! Пожалуйста, обновите приложение, чтобы получить обновленные данные.....
        /// </summary>
        internal static string ApiUpdateWarningText {
            get {
                return ResourceManager.GetString("ApiUpdateWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Общий&quot;.
        /// </summary>
        internal static string AreaCommonType {
            get {
                return ResourceManager.GetString("AreaCommonType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        internal static string AreaDetailsDescription {
            get {
                return ResourceManager.GetString("AreaDetailsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Широта.
        /// </summary>
        internal static string AreaDetailsLatitude {
            get {
                return ResourceManager.GetString("AreaDetailsLatitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Долгота.
        /// </summary>
        internal static string AreaDetailsLongitude {
            get {
                return ResourceManager.GetString("AreaDetailsLongitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телефон.
        /// </summary>
        internal static string AreaDetailsPhone {
            get {
                return ResourceManager.GetString("AreaDetailsPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спросить AI ассистента.
        /// </summary>
        internal static string AskButton {
            get {
                return ResourceManager.GetString("AskButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на в.
        /// </summary>
        internal static string AtText {
            get {
                return ResourceManager.GetString("AtText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Можно летать с разрешением от авторизованного органа управления полетами UAS.
        /// </summary>
        internal static string AuthorizationZonesDescription {
            get {
                return ResourceManager.GetString("AuthorizationZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Зоны авторизации&quot;.
        /// </summary>
        internal static string AuthorizationZonesTitle {
            get {
                return ResourceManager.GetString("AuthorizationZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Buy.
        /// </summary>
        internal static string BuyButton {
            get {
                return ResourceManager.GetString("BuyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идет покупка. Подождите пару секунд и продолжайте.
        /// </summary>
        internal static string BuyProcess {
            get {
                return ResourceManager.GetString("BuyProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спасибо! Теперь реклама больше не будет вам мешать!
        /// </summary>
        internal static string BuySuccessMessage {
            get {
                return ResourceManager.GetString("BuySuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы успешно купили.
        /// </summary>
        internal static string BuySuccessTitle {
            get {
                return ResourceManager.GetString("BuySuccessTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цельсий.
        /// </summary>
        internal static string Celsius {
            get {
                return ResourceManager.GetString("Celsius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Завершить.
        /// </summary>
        internal static string CheckListButtonComplete {
            get {
                return ResourceManager.GetString("CheckListButtonComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список для проверки.
        /// </summary>
        internal static string ChecklistPageTitle {
            get {
                return ResourceManager.GetString("ChecklistPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверить  перед полётом или миссией.
        /// </summary>
        internal static string CheckListTileTitle {
            get {
                return ResourceManager.GetString("CheckListTileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Выберите свой дрон&quot;.
        /// </summary>
        internal static string ChooseDroneTitle {
            get {
                return ResourceManager.GetString("ChooseDroneTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Облака.
        /// </summary>
        internal static string CloudCoverText {
            get {
                return ResourceManager.GetString("CloudCoverText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Детализированный.
        /// </summary>
        internal static string CompassDetailStyleTitle {
            get {
                return ResourceManager.GetString("CompassDetailStyleTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Показать компас.
        /// </summary>
        internal static string CompassEnabled {
            get {
                return ResourceManager.GetString("CompassEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компас.
        /// </summary>
        internal static string CompassSettingsTitle {
            get {
                return ResourceManager.GetString("CompassSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Простой.
        /// </summary>
        internal static string CompassSimpleStyleTitle {
            get {
                return ResourceManager.GetString("CompassSimpleStyleTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Условия&quot;.
        /// </summary>
        internal static string ConditionsText {
            get {
                return ResourceManager.GetString("ConditionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены что хотите удалить эту запись?.
        /// </summary>
        internal static string ConfirmDeleteChecklistItemMessage {
            get {
                return ResourceManager.GetString("ConfirmDeleteChecklistItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить запись.
        /// </summary>
        internal static string ConfirmDeleteChecklistItemTitle {
            get {
                return ResourceManager.GetString("ConfirmDeleteChecklistItemTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Связаться с разработчиками.
        /// </summary>
        internal static string ContactDeveloperText {
            get {
                return ResourceManager.GetString("ContactDeveloperText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста подождите. идет загрузка данных.
        /// </summary>
        internal static string DataLoadingText {
            get {
                return ResourceManager.GetString("DataLoadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Батареи заряжены.
        /// </summary>
        internal static string DefaultCheckListItemMessage1 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Правильные настройки.
        ///Проверить настройки 
        ///Compass:On 
        ///RTH(возвращение домой): On 
        ///Max height: 120m.
        /// </summary>
        internal static string DefaultCheckListItemMessage2 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимые разрешения были получены.
        /// </summary>
        internal static string DefaultCheckListItemMessage3 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте местные правила, чтобы убедиться, что вы не нарушаете местные законы.
        /// </summary>
        internal static string DefaultCheckListItemMessage4 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получите информацию для каждого полета.
        /// </summary>
        internal static string DefaultCheckListItemMessage5 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск и избегать воздушных судов, в противном случае приземлиться дрон немедленно и безопасно
        /// </summary>
        internal static string DefaultCheckListItemMessage6 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не летайте в запретную зону.
        /// </summary>
        internal static string DefaultCheckListItemMessage7 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не летать опасные метеоусловия, за исключением случаев, когда это разрешено.
        /// </summary>
        internal static string DefaultCheckListItemMessage8 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemMessage8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аккумуляторы/NiMH/LiPo полностью заряжен.
        /// </summary>
        internal static string DefaultCheckListItemTitle1 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверить правильные настройки.
        /// </summary>
        internal static string DefaultCheckListItemTitle2 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешения.
        /// </summary>
        internal static string DefaultCheckListItemTitle3 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Местное правило.
        /// </summary>
        internal static string DefaultCheckListItemTitle4 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Местный флайер.
        /// </summary>
        internal static string DefaultCheckListItemTitle5 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Знай где пилотируемые самолеты.
        /// </summary>
        internal static string DefaultCheckListItemTitle6 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Избегайте проблемы.
        /// </summary>
        internal static string DefaultCheckListItemTitle7 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Метерологические условия.
        /// </summary>
        internal static string DefaultCheckListItemTitle8 {
            get {
                return ResourceManager.GetString("DefaultCheckListItemTitle8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите дрон для перелета и получения информации о тренировке.
        /// </summary>
        internal static string DialogDroneModelMessage {
            get {
                return ResourceManager.GetString("DialogDroneModelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите свой дрон!.
        /// </summary>
        internal static string DialogDroneModelTitle {
            get {
                return ResourceManager.GetString("DialogDroneModelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полеты, запрещенные DJI.
        /// </summary>
        internal static string DJINoFlyZoneLegend {
            get {
                return ResourceManager.GetString("DJINoFlyZoneLegend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Магазин.
        /// </summary>
        internal static string DroneShop {
            get {
                return ResourceManager.GetString("DroneShop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поправка на высоту.
        /// </summary>
        internal static string ElevationCorrection {
            get {
                return ResourceManager.GetString("ElevationCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В зонах предупреждения осуществляется дополнительный мониторинг со стороны диспетчерской вышки и может потребоваться разрешение на работу в определенное время или для конкретной деятельности.
        /// </summary>
        internal static string EnhancedWarningZonesDescription {
            get {
                return ResourceManager.GetString("EnhancedWarningZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Улучшенная сеть Предупредительные зоны&quot;.
        /// </summary>
        internal static string EnhancedWarningZonesTitle {
            get {
                return ResourceManager.GetString("EnhancedWarningZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите название места.
        /// </summary>
        internal static string EnterPlaceName {
            get {
                return ResourceManager.GetString("EnterPlaceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гренгейт.
        /// </summary>
        internal static string Fahrengeit {
            get {
                return ResourceManager.GetString("Fahrengeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ощущается.
        /// </summary>
        internal static string FeelsLikeText {
            get {
                return ResourceManager.GetString("FeelsLikeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на фут.
        /// </summary>
        internal static string FeetUnit {
            get {
                return ResourceManager.GetString("FeetUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Фильтры&quot;.
        /// </summary>
        internal static string FilterTitle {
            get {
                return ResourceManager.GetString("FilterTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Прогноз&quot;.
        /// </summary>
        internal static string ForecastText {
            get {
                return ResourceManager.GetString("ForecastText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на С бесплатной версией вы можете обновиться до Drone Assist и продолжить реклама будет отменена.
        /// </summary>
        internal static string FreeThenText {
            get {
                return ResourceManager.GetString("FreeThenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пт.
        /// </summary>
        internal static string FriText {
            get {
                return ResourceManager.GetString("FriText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы не включили геолокацию.
        /// </summary>
        internal static string GeolocationNotAvailableText {
            get {
                return ResourceManager.GetString("GeolocationNotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порывы.
        /// </summary>
        internal static string GustText {
            get {
                return ResourceManager.GetString("GustText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертолетные-площадки.
        /// </summary>
        internal static string HelipadText {
            get {
                return ResourceManager.GetString("HelipadText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Влажность.
        /// </summary>
        internal static string HumidityText {
            get {
                return ResourceManager.GetString("HumidityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вмешивается в связь.
        /// </summary>
        internal static string JammerText {
            get {
                return ResourceManager.GetString("JammerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на км для детальной информации о районе.
        /// </summary>
        internal static string Kilometers {
            get {
                return ResourceManager.GetString("Kilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Километры.
        /// </summary>
        internal static string KilometrPerHourSettings {
            get {
                return ResourceManager.GetString("KilometrPerHourSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Километры.
        /// </summary>
        internal static string KilometrSettings {
            get {
                return ResourceManager.GetString("KilometrSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на км/ч.
        /// </summary>
        internal static string KmPerHour {
            get {
                return ResourceManager.GetString("KmPerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на КП Индекса.
        /// </summary>
        internal static string KPIndex {
            get {
                return ResourceManager.GetString("KPIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Последнее обновление&quot;.
        /// </summary>
        internal static string LastUpdateText {
            get {
                return ResourceManager.GetString("LastUpdateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оставьте отзыв о приложении.
        /// </summary>
        internal static string LeaveFeedback {
            get {
                return ResourceManager.GetString("LeaveFeedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбрать дрон.
        /// </summary>
        internal static string ManualChooseDroneTitle {
            get {
                return ResourceManager.GetString("ManualChooseDroneTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Карта.
        /// </summary>
        internal static string MapText {
            get {
                return ResourceManager.GetString("MapText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гибридная.
        /// </summary>
        internal static string MapTypeHybrid {
            get {
                return ResourceManager.GetString("MapTypeHybrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сателитная.
        /// </summary>
        internal static string MapTypeSatellite {
            get {
                return ResourceManager.GetString("MapTypeSatellite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дорожная.
        /// </summary>
        internal static string MapTypeStreet {
            get {
                return ResourceManager.GetString("MapTypeStreet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Терейн.
        /// </summary>
        internal static string MapTypeTerrain {
            get {
                return ResourceManager.GetString("MapTypeTerrain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Тип карт&quot;.
        /// </summary>
        internal static string MapTypeTitle {
            get {
                return ResourceManager.GetString("MapTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на MB.
        /// </summary>
        internal static string MBText {
            get {
                return ResourceManager.GetString("MBText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваше Сообщение.
        /// </summary>
        internal static string MessagePlaceHolder {
            get {
                return ResourceManager.GetString("MessagePlaceHolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Метры.
        /// </summary>
        internal static string MeterPerSecondSettings {
            get {
                return ResourceManager.GetString("MeterPerSecondSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Метры.
        /// </summary>
        internal static string Meters {
            get {
                return ResourceManager.GetString("Meters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метры/cek.
        /// </summary>
        internal static string MetersPerSecond {
            get {
                return ResourceManager.GetString("MetersPerSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метры.
        /// </summary>
        internal static string MetersUnit {
            get {
                return ResourceManager.GetString("MetersUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на миля.
        /// </summary>
        internal static string Mile {
            get {
                return ResourceManager.GetString("Mile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Миль в час.
        /// </summary>
        internal static string MilePerHour {
            get {
                return ResourceManager.GetString("MilePerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Миль/час.
        /// </summary>
        internal static string MilePerHourSettings {
            get {
                return ResourceManager.GetString("MilePerHourSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мили.
        /// </summary>
        internal static string MilesSettings {
            get {
                return ResourceManager.GetString("MilesSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ММ.
        /// </summary>
        internal static string MMText {
            get {
                return ResourceManager.GetString("MMText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пн.
        /// </summary>
        internal static string MonText {
            get {
                return ResourceManager.GetString("MonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на месяц.
        /// </summary>
        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет полетов.
        /// </summary>
        internal static string NFZ {
            get {
                return ResourceManager.GetString("NFZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста включите разрешение на геолокацию.
        /// </summary>
        internal static string NoGeolocationPermission {
            get {
                return ResourceManager.GetString("NoGeolocationPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешение на геолокацию - это главное для диспетчерских определить Ваше местоположение. Пожалуйста, включите его и затем обновите приложение.
        /// </summary>
        internal static string NoGeolocationPermissionMessage {
            get {
                return ResourceManager.GetString("NoGeolocationPermissionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ничего не найдено.
        /// </summary>
        internal static string NothingFoundText {
            get {
                return ResourceManager.GetString("NothingFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на "Сейчас".
        /// </summary>
        internal static string NowText {
            get {
                return ResourceManager.GetString("NowText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OK.
        /// </summary>
        internal static string OkText {
            get {
                return ResourceManager.GetString("OkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настойки приложения.
        /// </summary>
        internal static string OpenAppSettingsText {
            get {
                return ResourceManager.GetString("OpenAppSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на B4UFLY мобильное приложение в Соединенных Штатах предназначено, чтобы помочь диспетчеру операций с беспилотными летательными аппаратами и интересующимся и самодостаточными отчетами.
        /// </summary>
        internal static string Part107 {
            get {
                return ResourceManager.GetString("Part107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить.
        /// </summary>
        internal static string PopUpAddButton {
            get {
                return ResourceManager.GetString("PopUpAddButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись будет добавлен в список для проверки.
        /// </summary>
        internal static string PopUpAddDescription {
            get {
                return ResourceManager.GetString("PopUpAddDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить новую запись.
        /// </summary>
        internal static string PopUpAddTitle {
            get {
                return ResourceManager.GetString("PopUpAddTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Осадки.
        /// </summary>
        internal static string PrecipitationText {
            get {
                return ResourceManager.GetString("PrecipitationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спасибо за покупку.
        /// </summary>
        internal static string PremiumAlert {
            get {
                return ResourceManager.GetString("PremiumAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Давление.
        /// </summary>
        internal static string PressureText {
            get {
                return ResourceManager.GetString("PressureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Политика конфиденциальности.
        /// </summary>
        internal static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку со ссылкой на политику конфиденциальности.
        /// </summary>
        internal static string PrivacyPolicyLink {
            get {
                return ResourceManager.GetString("PrivacyPolicyLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оценить приложение.
        /// </summary>
        internal static string RateAppText {
            get {
                return ResourceManager.GetString("RateAppText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратите внимание: операции в этих рекомендуемых зонах будут определяться в соответствии с требованиями пользователя и антенным экраном.
        /// </summary>
        internal static string RecommendedZonesDescription {
            get {
                return ResourceManager.GetString("RecommendedZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рекомендуемая Зона.
        /// </summary>
        internal static string RecommendedZonesTitle {
            get {
                return ResourceManager.GetString("RecommendedZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить.
        /// </summary>
        internal static string RefreshButton {
            get {
                return ResourceManager.GetString("RefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полеты требуют дополнительного разрешения от Управления, как определено в пункте 102 или же удовлетворения особенностям в пункте 101 B110.11.10.
        /// </summary>
        internal static string RegulatoryRestrictedZonesDescription {
            get {
                return ResourceManager.GetString("RegulatoryRestrictedZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Регулированные Зоны ограничений&quot;.
        /// </summary>
        internal static string RegulatoryRestrictedZonesTitle {
            get {
                return ResourceManager.GetString("RegulatoryRestrictedZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Remove Ads.
        /// </summary>
        internal static string RemoveAds {
            get {
                return ResourceManager.GetString("RemoveAds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полеты в этих зонах ограничения не разрешены.
        /// </summary>
        internal static string RestrictedZonesDescription {
            get {
                return ResourceManager.GetString("RestrictedZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Ограниченная Зона&quot;.
        /// </summary>
        internal static string RestrictedZonesTitle {
            get {
                return ResourceManager.GetString("RestrictedZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запретная зона.
        /// </summary>
        internal static string RestrictedZoneText {
            get {
                return ResourceManager.GetString("RestrictedZoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пройти список чека.
        /// </summary>
        internal static string RunChecklist {
            get {
                return ResourceManager.GetString("RunChecklist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сателиты.
        /// </summary>
        internal static string SatellitesSettingsTitle {
            get {
                return ResourceManager.GetString("SatellitesSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сателит.
        /// </summary>
        internal static string SatelliteTitle {
            get {
                return ResourceManager.GetString("SatelliteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сб.
        /// </summary>
        internal static string SatText {
            get {
                return ResourceManager.GetString("SatText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск сервисного центра.
        /// </summary>
        internal static string ServiceCenterText {
            get {
                return ResourceManager.GetString("ServiceCenterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройка моего дрона.
        /// </summary>
        internal static string SettingsDroneText {
            get {
                return ResourceManager.GetString("SettingsDroneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общее.
        /// </summary>
        internal static string SettingsGeneralText {
            get {
                return ResourceManager.GetString("SettingsGeneralText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условия использования.
        /// </summary>
        internal static string SettingsTermsOfuse {
            get {
                return ResourceManager.GetString("SettingsTermsOfuse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на настройки.
        /// </summary>
        internal static string SettingsText {
            get {
                return ResourceManager.GetString("SettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка дрона пользователей.
        /// </summary>
        internal static string SettingsUserDroneText {
            get {
                return ResourceManager.GetString("SettingsUserDroneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поделиться приложениями.
        /// </summary>
        internal static string ShareAppText {
            get {
                return ResourceManager.GetString("ShareAppText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Купить за.
        /// </summary>
        internal static string SubscribeAt {
            get {
                return ResourceManager.GetString("SubscribeAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Купить.
        /// </summary>
        internal static string SubscribePageButton {
            get {
                return ResourceManager.GetString("SubscribePageButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить.
        /// </summary>
        internal static string SubscribePageCancel {
            get {
                return ResourceManager.GetString("SubscribePageCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить подписку можно в Google Play в любой момент. Приостановка или отмена подписки выполняется вступлением в силу следующего платежа.
        /// </summary>
        internal static string SubscribePageCancelAndroid {
            get {
                return ResourceManager.GetString("SubscribePageCancelAndroid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Навсегда.
        /// </summary>
        internal static string SubscribePageLifetime {
            get {
                return ResourceManager.GetString("SubscribePageLifetime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ежемесячно.
        /// </summary>
        internal static string SubscribePageMonth {
            get {
                return ResourceManager.GetString("SubscribePageMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить рекламу навсегда.
        /// </summary>
        internal static string SubscribePagePayOnce {
            get {
                return ResourceManager.GetString("SubscribePagePayOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Восстановить.
        /// </summary>
        internal static string SubscribePageRestore {
            get {
                return ResourceManager.GetString("SubscribePageRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дрон ассистент об
        ///Это мой друг, когда я безопасно летать, Он расскажет мне как пилотировать дроном в чрезвычайной ситуации, и вы можете использовать его как плохой.  Он расскажет мне как пилотировать дроном в чрезвычайных
        /// ситуациях, и его можно использовать  для обучения. Попробуйте веб версию Drone Assist. Для уточнения проблем пишите нам в поддержку.
        /// </summary>
        internal static string SubscribePageSubtitle {
            get {
                return ResourceManager.GetString("SubscribePageSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подписка на рекламу.
        /// </summary>
        internal static string SubscribePageTitle {
            get {
                return ResourceManager.GetString("SubscribePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Еженедельная.
        /// </summary>
        internal static string SubscribePageWeek {
            get {
                return ResourceManager.GetString("SubscribePageWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ежегодная.
        /// </summary>
        internal static string SubscribePageYear {
            get {
                return ResourceManager.GetString("SubscribePageYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Что получите.
        /// </summary>
        internal static string SubscritionFeatures1 {
            get {
                return ResourceManager.GetString("SubscritionFeatures1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подержите приложением (включите экран).
        /// </summary>
        internal static string SubscritionFeatures2 {
            get {
                return ResourceManager.GetString("SubscritionFeatures2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не будет надоедать рекламой.
        /// </summary>
        internal static string SubscritionFeatures3 {
            get {
                return ResourceManager.GetString("SubscritionFeatures3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поможете нам разрабатывать больше приложений для полезной жизни.
        /// </summary>
        internal static string SubscritionFeatures4 {
            get {
                return ResourceManager.GetString("SubscritionFeatures4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вс.
        /// </summary>
        internal static string SundayText {
            get {
                return ResourceManager.GetString("SundayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вс.
        /// </summary>
        internal static string SunText {
            get {
                return ResourceManager.GetString("SunText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Магазин.
        /// </summary>
        internal static string TabShop {
            get {
                return ResourceManager.GetString("TabShop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мы в Телеграм.
        /// </summary>
        internal static string TelegramJoinUs {
            get {
                return ResourceManager.GetString("TelegramJoinUs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Температура.
        /// </summary>
        internal static string TemperatureSetting {
            get {
                return ResourceManager.GetString("TemperatureSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущая температура.
        /// </summary>
        internal static string TemperatureText {
            get {
                return ResourceManager.GetString("TemperatureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условия использования.
        /// </summary>
        internal static string TermsOfuse {
            get {
                return ResourceManager.GetString("TermsOfuse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку со ссылкой на условия использования.
        /// </summary>
        internal static string TermsOfUseLink {
            get {
                return ResourceManager.GetString("TermsOfUseLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чт.
        /// </summary>
        internal static string ThuText {
            get {
                return ResourceManager.GetString("ThuText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string TimeTitle {
            get {
                return ResourceManager.GetString("TimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Сегодня&quot;.
        /// </summary>
        internal static string TodayText {
            get {
                return ResourceManager.GetString("TodayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Вт&quot;.
        /// </summary>
        internal static string TueText {
            get {
                return ResourceManager.GetString("TueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Единицы.
        /// </summary>
        internal static string UnitsSettings {
            get {
                return ResourceManager.GetString("UnitsSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полезные.
        /// </summary>
        internal static string UsefulTab {
            get {
                return ResourceManager.GetString("UsefulTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на УФ-индекс.
        /// </summary>
        internal static string UVIndexText {
            get {
                return ResourceManager.GetString("UVIndexText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видимость.
        /// </summary>
        internal static string VisibilityText {
            get {
                return ResourceManager.GetString("VisibilityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Зоны предупреждения-это зоны, которые действуют как средство обеспечения осознания о высокой плотности или незапланированной деятельности.
        /// </summary>
        internal static string WarningZonesDescription {
            get {
                return ResourceManager.GetString("WarningZonesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Зоны предупреждения&quot;.
        /// </summary>
        internal static string WarningZonesTitle {
            get {
                return ResourceManager.GetString("WarningZonesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение.
        /// </summary>
        internal static string WeatherAlertTitle {
            get {
                return ResourceManager.GetString("WeatherAlertTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста подождите, погода загружается.
        /// </summary>
        internal static string WeatherLoadingText {
            get {
                return ResourceManager.GetString("WeatherLoadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ветер по карте.
        /// </summary>
        internal static string WeatherMapButton {
            get {
                return ResourceManager.GetString("WeatherMapButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Ср&quot;.
        /// </summary>
        internal static string WedText {
            get {
                return ResourceManager.GetString("WedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Неделя&quot;.
        /// </summary>
        internal static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Далее.
        /// </summary>
        internal static string WelcomePageButton1 {
            get {
                return ResourceManager.GetString("WelcomePageButton1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ок.
        /// </summary>
        internal static string WelcomePageButton2 {
            get {
                return ResourceManager.GetString("WelcomePageButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ок.
        /// </summary>
        internal static string WelcomePageButton3 {
            get {
                return ResourceManager.GetString("WelcomePageButton3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ок.
        /// </summary>
        internal static string WelcomePageButton4 {
            get {
                return ResourceManager.GetString("WelcomePageButton4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Но не паникуйте, мы позаботимся о том, какие комнаты в полет, что не! Быть осторожным.
        /// </summary>
        internal static string WelcomePageMessage1 {
            get {
                return ResourceManager.GetString("WelcomePageMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нажмите кнопку S , чтобы выбрать модель дрона.
        /// </summary>
        internal static string WelcomePageMessage2 {
            get {
                return ResourceManager.GetString("WelcomePageMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Более радиус является желтым, когда ваш дрон может войти и небо более безопасным для полета.
        /// </summary>
        internal static string WelcomePageMessage3 {
            get {
                return ResourceManager.GetString("WelcomePageMessage3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваша область значительно изменится, когда вася высота достигает 122 м..
        /// </summary>
        internal static string WelcomePageMessage4 {
            get {
                return ResourceManager.GetString("WelcomePageMessage4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы можете спросить AI ассистента для конкретных зон,в которых можно летать.
        /// </summary>
        internal static string WelcomePageMessage41 {
            get {
                return ResourceManager.GetString("WelcomePageMessage41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Приветствие.
        /// </summary>
        internal static string WelcomePageTitle1 {
            get {
                return ResourceManager.GetString("WelcomePageTitle1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Как летать.
        /// </summary>
        internal static string WelcomePageTitle2 {
            get {
                return ResourceManager.GetString("WelcomePageTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваше местоположение.
        /// </summary>
        internal static string WelcomePageTitle3 {
            get {
                return ResourceManager.GetString("WelcomePageTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Устойчивый безопасный полет.
        /// </summary>
        internal static string WelcomePageTitle4 {
            get {
                return ResourceManager.GetString("WelcomePageTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Что неправильно.
        /// </summary>
        internal static string WhatsWrong {
            get {
                return ResourceManager.GetString("WhatsWrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущая погода.
        /// </summary>
        internal static string WheaterText {
            get {
                return ResourceManager.GetString("WheaterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Направление ветра.
        /// </summary>
        internal static string WindDirectionText {
            get {
                return ResourceManager.GetString("WindDirectionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку с адресом карты ветра.
        /// </summary>
        internal static string WindMapUrl {
            get {
                return ResourceManager.GetString("WindMapUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ветер.
        /// </summary>
        internal static string WindPageTitle {
            get {
                return ResourceManager.GetString("WindPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ветер.
        /// </summary>
        internal static string WindText {
            get {
                return ResourceManager.GetString("WindText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Год.
        /// </summary>
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да.
        /// </summary>
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
