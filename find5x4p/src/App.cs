using System;
using System.IO;
using Xamarin.Forms;

namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public class App : Application
	{
		static LiderlikVeritabani4Multi sqliteDb4Multi;

		/// <summary>
		/// The leaderboard store, opened on first use in the app's local data folder.
		/// </summary>
		public static LiderlikVeritabani4Multi SQLiteDb4Multi
		{
			get
			{
				if (sqliteDb4Multi == null)
				{
					string klasor = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
					sqliteDb4Multi = new LiderlikVeritabani4Multi(Path.Combine(klasor, "Liderlik4Multi.db3"));
				}
				return sqliteDb4Multi;
			}
		}

		[Preserve(AllMembers = true)]
		public App()
		{
			MainPage = new NavigationPage(new MainPage());
		}

		[Preserve(AllMembers = true)]
		protected override void OnStart()
		{
			// MainPage shows this text in its welcome alert.
			MessagingCenter.Send((MainPage)((NavigationPage)MainPage).RootPage, "Merhaba", TranslateExtension.ResMgr.GetString("WelcomeTxt"));
		}
	}
}
