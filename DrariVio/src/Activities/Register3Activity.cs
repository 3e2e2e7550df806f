/*
 * Runs the step of sign-up that collects name, position, hospital and department, then submits
 * them with the mobile and password carried in the starting intent. The hospital comes back from
 * SearchHospitalsActivity through OnActivityResult, and only then is the department row enabled,
 * because departments are fetched per hospital id. Positions and departments are fetched on each
 * tap and offered in a list dialog; the chosen index sets both the label and the stored id.
 * Submission goes through RegisterViewModel.Register, where an empty message means success and the
 * user is sent up to LoginActivity.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Net;
using AndroidHUD;
using DrariVio.Models;
using DrariVio.ViewModels;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
	public class Register3Activity : Common.BaseActivity
	{
        /// <summary>
        /// The three ids start at 0, meaning nothing chosen; only the hospital id is checked for 0.
        /// </summary>
        int _hospitalId;
        int _positionId;
        int _departmentId;
        /// <summary>
        /// Kept as fields because OnActivityResult enables the row and recolors its label.
        /// </summary>
        RelativeLayout _departmentSection;
        TextView _tvDepartment;
        RegisterViewModel _viewModel = new RegisterViewModel();

		protected override void OnCreate (Bundle bundle)
		{
            base.OnCreate(bundle);
			SetContentView(Resource.Layout.Register3);

            FindViewById<ImageView>(Resource.Id.ivReturn).Click += (sender, e) =>
            {
                OnBackPressed();
            };

            FindViewById<Button>(Resource.Id.btnMobile).Click += (sender, e) =>
            {
                var intentPhone = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + Common.CommonConfig.Service_Tel));
                intentPhone.SetFlags(ActivityFlags.NewTask);
                StartActivity(intentPhone);
            };

            _departmentSection = FindViewById<RelativeLayout>(Resource.Id.rlDepartment);
            // Disabled until a hospital result arrives.
            _departmentSection.Enabled = false;
            _tvDepartment = FindViewById<TextView>(Resource.Id.tvDepartment);

            FindViewById<RelativeLayout>(Resource.Id.rlHospital).Click += (sender, e) => 
            {
                Intent intent = new Intent(this, typeof(SearchHospitalsActivity));
                StartActivityForResult(intent, 0);
            };

            FindViewById<RelativeLayout>(Resource.Id.rlPosition).Click += async (sender, e) => 
            {
                AndHUD.Shared.Show(this, "正在获取职称列表……", -1, MaskType.Black);
                var positions = await DrariVio.Services.RepositoryService.GetPositionsAsync();
                // The names are projected from the positions list in order, so er.Which indexes
                // both arrays alike.
                var positionNames = positions.Select(p => p.Name).ToArray();

                var builder = new AlertDialog.Builder(this);
                builder.SetTitle("选择职称");
                builder.SetItems(positionNames, delegate(object o, DialogClickEventArgs er) { 
                    FindViewById<TextView>(Resource.Id.tvPosition).Text = positionNames[er.Which];
                    _positionId = positions[er.Which].Id; 
                });
                builder.Show();
                AndHUD.Shared.Dismiss(this);
            };

            // Also guards on the id, so the toast appears if the row is tapped with no hospital
            // stored.
            _departmentSection.Click += async delegate
            {
                if (_hospitalId == 0)
                {
                    Toast.MakeText(this,"请先选择医院再选择对应的科室！", ToastLength.Short).Show();
                    return;
                }

                AndHUD.Shared.Show(this, "正在获取科室列表……", -1, MaskType.Black);
                var departments = await DrariVio.Services.RepositoryService.GetDepartmentsWebAsync(_hospitalId);
                var departmentNames = departments.Select(p => p.Name).ToArray();

                var builder = new AlertDialog.Builder(this);
                builder.SetTitle("选择科室");
                builder.SetItems(departmentNames, delegate(object o, DialogClickEventArgs er) 
                {
                    _tvDepartment.Text = departmentNames[er.Which];
                    _departmentId = departments[er.Which].Id;
                });
                builder.Show();
                AndHUD.Shared.Dismiss(this);
            };

            FindViewById<Button>(Resource.Id.btnSubmit).Click += async (sender, e) =>
            {
                AndHUD.Shared.Show(this, "正在提交注册……", -1, MaskType.Black);
                // Nothing is validated here; unchosen ids go to Register as 0, and the server's
                // reply decides.
                string message = await _viewModel.Register(Intent.GetStringExtra("Mobile"), FindViewById<EditText>(Resource.Id.tietName).Text,
                    Intent.GetStringExtra("Password"), _positionId, _hospitalId, _departmentId);
                AndHUD.Shared.Dismiss(this);

                if (string.IsNullOrEmpty(message))
                {
                    Toast.MakeText(this,"注册成功，请登录。", ToastLength.Short).Show();

                    Intent intent = new Intent(this, typeof(LoginActivity));
                    // NavigateUpTo returns to LoginActivity instead of starting it anew.
                    NavigateUpTo(intent);
                }
                else Toast.MakeText(this,message, ToastLength.Short).Show();
            };
		}

		/// <summary>
		/// Request code 0 matches the hospital search started from the hospital row.
		/// </summary>
		protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
		{
			if (resultCode == Result.Ok && requestCode == 0)
			{
				_departmentSection.Enabled = true;
				_tvDepartment.SetTextColor(Color.ParseColor("#333333"));

                var hospitalName = data.GetStringExtra("HospitalName");
				FindViewById<TextView>(Resource.Id.tvHospitalName).Text = hospitalName;
                // Falls back to -1 if the extra is absent, a non-zero value the department guard
                // accepts.
                _hospitalId = data.GetIntExtra("HospitalId", -1);
			}
		}
	}
}
