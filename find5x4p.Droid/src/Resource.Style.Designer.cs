#pragma warning disable 1591

namespace find5x4p.Droid {
	
	
	/// <summary>
	///  AAPT generated file with resources defined in project
	///  Do not modify this file as any change will be overwritten at compile time
	/// </summary>
	public partial class Resource {
		public partial class Style {
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
