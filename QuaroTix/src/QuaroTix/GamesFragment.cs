/*
 * A list screen of games loaded from the REST client; tapping a row opens the game's Url with an
 * ACTION_VIEW intent. The constructor seeds DownloadTask with an empty task. OnCreateView calls
 * InitUI, which installs an empty adapter and starts LoadGameListAsync unless the items are
 * already loaded. The load runs as a continuation, then moves to the UI thread, where it either
 * installs a GamesAdapter on success or shows an error screen or dialog. GamesAdapter binds each
 * Game's name and image to recycled rows through a GameRowHolder kept in the row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Core;

using Core_2;
using FrontController = Core.FrontController;

namespace QuaroTix
{
	public class GamesFragment : ListFragment
	{
		private Task DownloadTask;
		private bool ItemsLoaded;
		private GamesAdapter Adapter;

		public GamesFragment()
		{
			DownloadTask = Task.Factory.StartNew(() =>
			{
			});

			ItemsLoaded = false;
		}

		private void InitUI()
		{
			// Once ItemsLoaded is true, InitUI replaces nothing and starts no new download.
			if (!ItemsLoaded)
			{
				// Placeholder with an empty list while loading; the Adapter field stays null until
				// a successful load.
				ListAdapter = new GamesAdapter(this.Activity, new List<Game>());
				LoadGameListAsync();
			}
		}

		public override void OnListItemClick(ListView l, View v, int position, long id)
		{
			// Reads the Adapter field set in LoadGameListAsync, not the placeholder, which is
			// never stored in that field.
			var item = Adapter[position];

			if (item != null)
			{
				Android.Net.Uri uri = Android.Net.Uri.Parse(item.Url);
				var intent = new Intent(Intent.ActionView, uri);
				try
				{
					this.StartActivity(intent);
				}
				catch (ActivityNotFoundException e)
				{
					ProgressHUD.ShowToast(this.Activity, GetString(Resource.String.garbage_game_list_play_error));
					Console.WriteLine("Open Google Play activity Error " + e.Message);
				}
			}
		}

		public override void OnResume()
		{
			base.OnResume();

			if (AnalyticsStaticConfig.GAME_LIST_ENABLED)
			{
				GoogleAnalyticsService.Instance.Track_App_Page(this.Activity, AnalyticsStaticConfig.GAME_LIST);
			}
		}

		private void LoadGameListAsync()
		{
			ProgressHUD.Show(this.Activity, true);
			// Chained on the previous task, so repeated loads run in order on a background thread.
			DownloadTask = DownloadTask.ContinueWith(t =>
			{
				GameListParsed parser = FrontController.Instance._RestClientManager.GetGames();

				var activity = Activity;
				// If the fragment was detached during the blocking call, nothing is posted to the
				// UI.
				if (activity == null)
					return;
				activity.RunOnUiThread(() =>
				{
					if (Activity == null)
						return;
					switch (parser.Status)
					{
						case Core.Parsed.RequestStatus.REQUEST_ERROR:
							{
								ConnectionErrorActivity.Show(this.Activity);
								break;
							}
						case Core.Parsed.RequestStatus.SUCCESS:
							{
								// Replaces the placeholder, so the field and ListAdapter now refer
								// to the same adapter.
								Adapter = new GamesAdapter(this.Activity, parser.GameList);

								ListAdapter = Adapter;
								ItemsLoaded = true;
								break;
							}
						default:
							{
								ErrorDialog.ShowServerErrorDialog(this.Activity);
								break;
							}
					}

					ProgressHUD.Hide(this.Activity);
				});
			});
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			InitUI();

			return base.OnCreateView(inflater, container, savedInstanceState);
		}
	}

	public class GamesAdapter : BaseAdapter<Game>
	{
		private List<Game> Items;
		private Activity Context;

		public GamesAdapter(Activity iContext, List<Game> iItems)
			: base()
		{
			Context = iContext;
			// A null list becomes an empty one, so Count and the indexer need no null checks.
			if (iItems != null)
			{
				Items = iItems;
			}
			else
			{
				Items = new List<Game>();
			}
		}

		/// <summary>
		/// Extends Java.Lang.Object so it can be stored in View.Tag, which holds Java objects.
		/// </summary>
		private class GameRowHolder : Java.Lang.Object
		{
			public TextView Title;
			public ImageView Image;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var row = convertView;
			GameRowHolder holder;

			// A row is inflated only when the list offers no recycled view; a recycled row already
			// carries its holder in Tag.
			if (row == null)
			{
				row = Context.LayoutInflater.Inflate(Resource.Layout.GamesListRow, null);
				holder = new GameRowHolder();
				holder.Title = row.FindViewById<TextView>(Resource.Id.GameListRowTitleTextView);
				holder.Image = row.FindViewById<ImageView>(Resource.Id.GameListRowImageView);

				row.Tag = holder;
			}
			else
			{
				holder = (GameRowHolder)row.Tag;
			}

			holder.Title.Text = Items[position].Name;

			Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(Items[position].ImageURL(), holder.Image);

			return row;
		}

		public override Game this[int position]
		{
			get { return Items[position]; }
		}

		public override int Count
		{
			get { return Items.Count; }
		}

		public override long GetItemId(int position)
		{
			// The row position is used as the item id.
			return position;
		}
	}
}
