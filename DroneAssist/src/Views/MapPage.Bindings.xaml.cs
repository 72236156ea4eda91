namespace DroneAssist.Views {
	using Xamarin.Forms;
	public partial class MapPage : global::Xamarin.Forms.ContentPage {
		private void __InitComponentRuntime() {
			Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::DroneAssist.Views.MapPage));
			ModalLayout = this.FindByName<global::DIPS.Xamarin.UI.Controls.Sheet.SheetBehavior>("ModalLayout");
			WeatherMap = this.FindByName<global::Xamarin.Forms.GoogleMaps.Map>("WeatherMap");
		}
		
		private static (global::Xamarin.Forms.Command __val, bool __set) GetChangeNfzType(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=ChangeNfzType'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=ChangeNfzType'
			return root == null ? (default, false) : (root.ChangeNfzType, true);
		}
		
		private static void SetChangeNfzType(global::DroneAssist.ViewModels.MapViewModel input, global::Xamarin.Forms.Command value) {
			var root = input;
			
			// Property: 'Path=ChangeNfzType'. Set value. '=MapPage, Path=BindingContext, Path=ChangeNfzType'
			if (root != null) {
				root.ChangeNfzType = value;
			}
		}
		
		private static object ChangeNfzTypeSource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private static (string __val, bool __set) GetSelectNfzType(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=SelectNfzType'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=SelectNfzType'
			return root == null ? (default, false) : (root.SelectNfzType, true);
		}
		
		private static void SetSelectNfzType(global::DroneAssist.ViewModels.MapViewModel input, string value) {
			var root = input;
			
			// Property: 'Path=SelectNfzType'. Set value. '=MapPage, Path=BindingContext, Path=SelectNfzType'
			if (root != null) {
				root.SelectNfzType = value;
			}
		}
		
		private static object SelectNfzTypeSource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private static (string __val, bool __set) GetSheetTitle(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=SheetTitle'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=SheetTitle'
			return root == null ? (default, false) : (root.SheetTitle, true);
		}
		
		private static object SheetTitleSource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private static (global::System.Collections.ObjectModel.ObservableCollection<global::Xamarin.Forms.GoogleMaps.Pin> __val, bool __set) GetLocations(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=Locations'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=Locations'
			return root == null ? (default, false) : (root.Locations, true);
		}
		
		private static void SetLocations(global::DroneAssist.ViewModels.MapViewModel input, global::System.Collections.ObjectModel.ObservableCollection<global::Xamarin.Forms.GoogleMaps.Pin> value) {
			var root = input;
			
			// Property: 'Path=Locations'. Set value. '=MapPage, Path=BindingContext, Path=Locations'
			if (root != null) {
				root.Locations = value;
			}
		}
		
		private static object LocationsSource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private static (bool __val, bool __set) GetIsBusy(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=IsBusy'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=IsBusy'
			return root == null ? (default, false) : (root.IsBusy, true);
		}
		
		private static void SetIsBusy(global::DroneAssist.ViewModels.MapViewModel input, bool value) {
			var root = input;
			
			// Property: 'Path=IsBusy'. Set value. '=MapPage, Path=BindingContext, Path=IsBusy'
			if (root != null) {
				root.IsBusy = value;
			}
		}
		
		private static object IsBusySource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private static (bool __val, bool __set) GetIsFilterVisible(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=IsFilterVisible'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=IsFilterVisible'
			return root == null ? (default, false) : (root.IsFilterVisible, true);
		}
		
		private static object IsFilterVisibleSource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private static (bool __val, bool __set) GetDjiLegendVisible(global::DroneAssist.ViewModels.MapViewModel input) {
			var root = input;
			
			// Property: 'Path=DjiLegendVisible'. Get value as far as possible (may be intermediate): 'root=MapPage, Path=BindingContext, Path=DjiLegendVisible'
			return root == null ? (default, false) : (root.DjiLegendVisible, true);
		}
		
		private static object DjiLegendVisibleSource(global::DroneAssist.ViewModels.MapViewModel input) {
			return input;
		}
		
		private sealed partial class BindingScope {
			internal object[] parentValues;
			internal MapPage root;
		}
		
	}
}
