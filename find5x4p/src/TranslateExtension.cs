using System;
using System.Globalization;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find5x4p
{
	/// <summary>
	/// {translator:Translate Key} in XAML: the text of Key from AppResources in the UI language.
	/// </summary>
	[Preserve(AllMembers = true)]
	[ContentProperty("Text")]
	public class TranslateExtension : IMarkupExtension
	{
		public static readonly ResourceManager ResMgr = new ResourceManager("find5x4p.src.AppResources", typeof(TranslateExtension).Assembly);

		public string Text { get; set; }

		[Preserve(AllMembers = true)]
		public object ProvideValue(IServiceProvider serviceProvider)
		{
			return ResMgr.GetString(Text, CultureInfo.CurrentUICulture);
		}
	}
}
