/*
 * Shows a wind-direction arrow and a compass image, each rotated by a bindable integer angle.
 * Bound Direction and NorthDirection values reach the images through OnPropertyChanged, which
 * copies each one into its image's rotation. Compass visibility is read from preferences at
 * construction. It is read again whenever a SettingsViewModel sends the SettingsUpdate message.
 */
using System;
using DroneAssist.Helpers;
using DroneAssist.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WindDirectionView : ContentView
    {
        /// <summary>
        /// Both properties default to 0, so the images start unrotated. One-way binding means the
        /// view never writes an angle back to its source.
        /// </summary>
        public static readonly BindableProperty DirectionProperty =
                       BindableProperty.Create("Direction", typeof(int), typeof(WindDirectionView), 0,
                                               propertyChanged: null,
                                               defaultBindingMode: BindingMode.OneWay,
                                               validateValue: null);

        public static readonly BindableProperty NorthDirectionProperty =
                       BindableProperty.Create("NorthDirection", typeof(int), typeof(WindDirectionView), 0,
                                               propertyChanged: null,
                                               defaultBindingMode: BindingMode.OneWay,
                                               validateValue: null);
        public int Direction
        {
            get { return (int)GetValue(DirectionProperty); }
            set { SetValue(DirectionProperty, value); }
        }

        public int NorthDirection
        {
            get { return (int)GetValue(NorthDirectionProperty); }
            set { SetValue(NorthDirectionProperty, value); }
        }

        public WindDirectionView()
        {
            InitializeComponent();
            CompassImage.IsVisible = !PreferencesHelper.IsSimpleCompass;
            MessagingCenter.Subscribe<SettingsViewModel>(this, "SettingsUpdate", OnSettingsUpdate);
        }

        private void OnSettingsUpdate(SettingsViewModel obj)
        {
            // Hides the compass image when the simple-compass preference is on.
            CompassImage.IsVisible = !PreferencesHelper.IsSimpleCompass;
        }

        /// <summary>
        /// Rotation is in degrees clockwise, so for example a Direction of 90 turns the arrow a
        /// quarter turn. Other property names only reach the base handler.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == DirectionProperty.PropertyName)
            {
                DirectionImage.Rotation = Direction;
            }
            else if (propertyName == NorthDirectionProperty.PropertyName)
            {
                CompassImage.Rotation = NorthDirection;
            }
        }
    }
}
