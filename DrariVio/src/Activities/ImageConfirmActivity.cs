/*
 * Previews an image before the caller accepts it; confirm returns the same Uri extra with
 * Result.Ok. The Uri is resolved to a file path and decoded on a background task while a HUD is
 * shown. If the file has a nonzero orientation, the decoded bitmap is rotated and saved back to
 * that path, so the confirmed file matches what is displayed. The result is then handed to
 * Utility.RunOnMainThred, which either shows the bitmap with zoom support or shows an alert and
 * goes back.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using DrariVio.Common;
using UK.CO.Senab.Photoview;
using AndroidHUD;

namespace DrariVio.Activities
{
	[Activity (Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar.Fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class ImageConfirmActivity : BaseActivity
	{
		private ImageView mImageView;
		private PhotoViewAttacher mAttacher;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.ImageConfirm);

			var cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
			cancelButton.Click += (sender, e) => OnBackPressed();

			var confirmButton = FindViewById<Button>(Resource.Id.confirmButton);
			confirmButton.Click += (sender, e) => {
				var intent = new Intent();
				intent.PutExtra("Uri", Intent.GetStringExtra("Uri"));
				SetResult(Result.Ok, intent);
				Finish();
			};

			var imageView = FindViewById<ImageView>(Resource.Id.imageView);
			imageView.SetImageBitmap(null);

			this.AndHUDCanBack("正在加载图片……");

			Task.Run(() => {
				var uriString = Intent.GetStringExtra("Uri");
				var uri = global::Android.Net.Uri.Parse(uriString);

				string filePath;
				// Uri会有两种情况可能：拍摄的照片为content:///...；裁剪过的图为file:///...
				if(uriString.Contains("content://"))
				{
					// For content Uris the path is read from column 1 of the first row of the
					// query result.
					var cursor = ContentResolver.Query(uri, null, null, null, null);    
	                cursor.MoveToFirst();    
	                filePath = cursor.GetString(1);
                }
                else
                {
					filePath = uri.Path;
                }

                // This stays null when decoding throws, which selects the failure branch below. If
                // rotation succeeds but saving throws, the rotated bitmap is still shown.
                Bitmap bitmap = null;

				try
				{
					var orientation = ImageHelper.GetPictureOrientation(filePath);
					
	                if (orientation != 0)
					{
						bitmap = ImageHelper.RotaingImageView(orientation, ImageHelper.ReadBitMap(filePath, 1440));
	                    ImageHelper.SaveBitmap(bitmap, filePath);
	                }
	                else
	                {
	                     bitmap = ImageHelper.ReadBitMap(filePath, 1440);
	                }
				}
				catch(Exception ex)
				{
					RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Short).Show());
				}

				Utility.RunOnMainThred(async () => {
					if(bitmap == null)
					{
						AndHUD.Shared.Dismiss(this);
						
						await this.ShowAlertAsync("图片加载失败！", "提示");

						OnBackPressed();
					}
					else
					{
						mImageView = FindViewById<ImageView>(Resource.Id.imageView);
						mImageView.SetImageBitmap(bitmap);
						
						// 附加PhotoView实现图片放大缩小
						mAttacher = new PhotoViewAttacher(mImageView);

						AndHUD.Shared.Dismiss(this);
					}
				});
			});
		}
	}
}
