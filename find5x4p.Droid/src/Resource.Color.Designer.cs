#pragma warning disable 1591

namespace find5x4p.Droid {
	
	
	/// <summary>
	///  Resource - Android application resource designer
	///</summary>
	public partial class Resource {
		public partial class Color {
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Color() {
			}
		}
	}
}
#pragma warning restore 1591
