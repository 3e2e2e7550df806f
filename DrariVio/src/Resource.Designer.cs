#pragma warning disable 1591

namespace DrariVio {
	
	
	/// <summary>
	///  Resource wrapper class
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::AndroidHUD.Resource.Attribute.ahBarColor = global::DrariVio.Resource.Attribute.ahBarColor;
			global::AndroidHUD.Resource.Attribute.ahBarLength = global::DrariVio.Resource.Attribute.ahBarLength;
			global::AndroidHUD.Resource.Attribute.ahBarWidth = global::DrariVio.Resource.Attribute.ahBarWidth;
			global::AndroidHUD.Resource.Attribute.ahCircleColor = global::DrariVio.Resource.Attribute.ahCircleColor;
			global::AndroidHUD.Resource.Attribute.ahDelayMillis = global::DrariVio.Resource.Attribute.ahDelayMillis;
			global::AndroidHUD.Resource.Attribute.ahRadius = global::DrariVio.Resource.Attribute.ahRadius;
			global::AndroidHUD.Resource.Attribute.ahRimColor = global::DrariVio.Resource.Attribute.ahRimColor;
			global::AndroidHUD.Resource.Attribute.ahRimWidth = global::DrariVio.Resource.Attribute.ahRimWidth;
			global::AndroidHUD.Resource.Attribute.ahSpinSpeed = global::DrariVio.Resource.Attribute.ahSpinSpeed;
			global::AndroidHUD.Resource.Attribute.ahText = global::DrariVio.Resource.Attribute.ahText;
			global::AndroidHUD.Resource.Attribute.ahTextColor = global::DrariVio.Resource.Attribute.ahTextColor;
			global::AndroidHUD.Resource.Attribute.ahTextSize = global::DrariVio.Resource.Attribute.ahTextSize;
			global::AndroidHUD.Resource.Drawable.ic_errorstatus = global::DrariVio.Resource.Drawable.ic_errorstatus;
			global::AndroidHUD.Resource.Drawable.ic_successstatus = global::DrariVio.Resource.Drawable.ic_successstatus;
			global::AndroidHUD.Resource.Drawable.roundedbg = global::DrariVio.Resource.Drawable.roundedbg;
			global::AndroidHUD.Resource.Drawable.roundedbgdark = global::DrariVio.Resource.Drawable.roundedbgdark;
			global::AndroidHUD.Resource.Id.loadingImage = global::DrariVio.Resource.Id.loadingImage;
			global::AndroidHUD.Resource.Id.loadingProgressBar = global::DrariVio.Resource.Id.loadingProgressBar;
			global::AndroidHUD.Resource.Id.loadingProgressWheel = global::DrariVio.Resource.Id.loadingProgressWheel;
			global::AndroidHUD.Resource.Id.textViewStatus = global::DrariVio.Resource.Id.textViewStatus;
			global::AndroidHUD.Resource.Layout.loading = global::DrariVio.Resource.Layout.loading;
			global::AndroidHUD.Resource.Layout.loadingimage = global::DrariVio.Resource.Layout.loadingimage;
			global::AndroidHUD.Resource.Layout.loadingprogress = global::DrariVio.Resource.Layout.loadingprogress;
			global::AndroidHUD.Resource.String.library_name = global::DrariVio.Resource.String.library_name;
			global::AndroidHUD.Resource.Styleable.ProgressWheel = global::DrariVio.Resource.Styleable.ProgressWheel;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarColor = global::DrariVio.Resource.Styleable.ProgressWheel_ahBarColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarLength = global::DrariVio.Resource.Styleable.ProgressWheel_ahBarLength;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarWidth = global::DrariVio.Resource.Styleable.ProgressWheel_ahBarWidth;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahCircleColor = global::DrariVio.Resource.Styleable.ProgressWheel_ahCircleColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahDelayMillis = global::DrariVio.Resource.Styleable.ProgressWheel_ahDelayMillis;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRadius = global::DrariVio.Resource.Styleable.ProgressWheel_ahRadius;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimColor = global::DrariVio.Resource.Styleable.ProgressWheel_ahRimColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimWidth = global::DrariVio.Resource.Styleable.ProgressWheel_ahRimWidth;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahSpinSpeed = global::DrariVio.Resource.Styleable.ProgressWheel_ahSpinSpeed;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahText = global::DrariVio.Resource.Styleable.ProgressWheel_ahText;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextColor = global::DrariVio.Resource.Styleable.ProgressWheel_ahTextColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextSize = global::DrariVio.Resource.Styleable.ProgressWheel_ahTextSize;
			global::GalaSoft.MvvmLight.Resource.String.ApplicationName = global::DrariVio.Resource.String.ApplicationName;
			global::GalaSoft.MvvmLight.Resource.String.Hello = global::DrariVio.Resource.String.Hello;
			global::Mindscape.Raygun4Net.Xamarin.Android.Resource.String.library_name = global::DrariVio.Resource.String.library_name;
			global::SlidingMenuSharp.Resource.Attribute.behindOffset = global::DrariVio.Resource.Attribute.behindOffset;
			global::SlidingMenuSharp.Resource.Attribute.behindScrollScale = global::DrariVio.Resource.Attribute.behindScrollScale;
			global::SlidingMenuSharp.Resource.Attribute.behindWidth = global::DrariVio.Resource.Attribute.behindWidth;
			global::SlidingMenuSharp.Resource.Attribute.fadeDegree = global::DrariVio.Resource.Attribute.fadeDegree;
			global::SlidingMenuSharp.Resource.Attribute.fadeEnabled = global::DrariVio.Resource.Attribute.fadeEnabled;
			global::SlidingMenuSharp.Resource.Attribute.mode = global::DrariVio.Resource.Attribute.mode;
			global::SlidingMenuSharp.Resource.Attribute.selectorDrawable = global::DrariVio.Resource.Attribute.selectorDrawable;
			global::SlidingMenuSharp.Resource.Attribute.selectorEnabled = global::DrariVio.Resource.Attribute.selectorEnabled;
			global::SlidingMenuSharp.Resource.Attribute.shadowDrawable = global::DrariVio.Resource.Attribute.shadowDrawable;
			global::SlidingMenuSharp.Resource.Attribute.shadowWidth = global::DrariVio.Resource.Attribute.shadowWidth;
			global::SlidingMenuSharp.Resource.Attribute.touchModeAbove = global::DrariVio.Resource.Attribute.touchModeAbove;
			global::SlidingMenuSharp.Resource.Attribute.touchModeBehind = global::DrariVio.Resource.Attribute.touchModeBehind;
			global::SlidingMenuSharp.Resource.Attribute.viewAbove = global::DrariVio.Resource.Attribute.viewAbove;
			global::SlidingMenuSharp.Resource.Attribute.viewBehind = global::DrariVio.Resource.Attribute.viewBehind;
			global::SlidingMenuSharp.Resource.Id.fullscreen = global::DrariVio.Resource.Id.fullscreen;
			global::SlidingMenuSharp.Resource.Id.left = global::DrariVio.Resource.Id.left;
			global::SlidingMenuSharp.Resource.Id.margin = global::DrariVio.Resource.Id.margin;
			global::SlidingMenuSharp.Resource.Id.right = global::DrariVio.Resource.Id.right;
			global::SlidingMenuSharp.Resource.Id.selected_view = global::DrariVio.Resource.Id.selected_view;
			global::SlidingMenuSharp.Resource.Id.slidingmenumain = global::DrariVio.Resource.Id.slidingmenumain;
			global::SlidingMenuSharp.Resource.Layout.slidingmenumain = global::DrariVio.Resource.Layout.slidingmenumain;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu = global::DrariVio.Resource.Styleable.SlidingMenu;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_behindOffset = global::DrariVio.Resource.Styleable.SlidingMenu_behindOffset;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_behindScrollScale = global::DrariVio.Resource.Styleable.SlidingMenu_behindScrollScale;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_behindWidth = global::DrariVio.Resource.Styleable.SlidingMenu_behindWidth;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_fadeDegree = global::DrariVio.Resource.Styleable.SlidingMenu_fadeDegree;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_fadeEnabled = global::DrariVio.Resource.Styleable.SlidingMenu_fadeEnabled;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_mode = global::DrariVio.Resource.Styleable.SlidingMenu_mode;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_selectorDrawable = global::DrariVio.Resource.Styleable.SlidingMenu_selectorDrawable;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_selectorEnabled = global::DrariVio.Resource.Styleable.SlidingMenu_selectorEnabled;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_shadowDrawable = global::DrariVio.Resource.Styleable.SlidingMenu_shadowDrawable;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_shadowWidth = global::DrariVio.Resource.Styleable.SlidingMenu_shadowWidth;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_touchModeAbove = global::DrariVio.Resource.Styleable.SlidingMenu_touchModeAbove;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_touchModeBehind = global::DrariVio.Resource.Styleable.SlidingMenu_touchModeBehind;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_viewAbove = global::DrariVio.Resource.Styleable.SlidingMenu_viewAbove;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_viewBehind = global::DrariVio.Resource.Styleable.SlidingMenu_viewBehind;
			global::SQLite.Resource.String.ApplicationName = global::DrariVio.Resource.String.ApplicationName;
			global::SQLite.Resource.String.Hello = global::DrariVio.Resource.String.Hello;
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int dialog_translucent_fading_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int dialog_translucent_fading_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int fade_in = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int push_bottom_in = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int dialog_main_show_amination = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int myviewmodel_in = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int push_bottom_in_2 = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int push_top_out = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int shareBack = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int shareMenuAppear = 2130968585;
			
			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010011
			public const int ahBarColor = 2130771985;
			
			// aapt resource value: 0x7f010019
			public const int ahBarLength = 2130771993;
			
			// aapt resource value: 0x7f010018
			public const int ahBarWidth = 2130771992;
			
			// aapt resource value: 0x7f010016
			public const int ahCircleColor = 2130771990;
			
			// aapt resource value: 0x7f010015
			public const int ahDelayMillis = 2130771989;
			
			// aapt resource value: 0x7f010017
			public const int ahRadius = 2130771991;
			
			// aapt resource value: 0x7f010012
			public const int ahRimColor = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int ahRimWidth = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int ahSpinSpeed = 2130771988;
			
			// aapt resource value: 0x7f01000e
			public const int ahText = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int ahTextColor = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int ahTextSize = 2130771984;
			
			// aapt resource value: 0x7f010030
			public const int background_color = 2130772016;
			
			// aapt resource value: 0x7f010003
			public const int behindOffset = 2130771971;
			
			// aapt resource value: 0x7f010005
			public const int behindScrollScale = 2130771973;
			
			// aapt resource value: 0x7f010004
			public const int behindWidth = 2130771972;
			
			// aapt resource value: 0x7f01002f
			public const int border_color = 2130772015;
			
			// aapt resource value: 0x7f01002e
			public const int border_width = 2130772014;
			
			// aapt resource value: 0x7f010020
			public const int centreEditTextDrawableLeft = 2130772000;
			
			// aapt resource value: 0x7f01001f
			public const int centreEditTextHint = 2130771999;
			
			// aapt resource value: 0x7f010022
			public const int contentViewId = 2130772002;
			
			// aapt resource value: 0x7f01000b
			public const int fadeDegree = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public const int fadeEnabled = 2130771978;
			
			// aapt resource value: 0x7f01002d
			public const int fastScrollThumbWidth = 2130772013;
			
			// aapt resource value: 0x7f01002b
			public const int headerIconDrawable = 2130772011;
			
			// aapt resource value: 0x7f010021
			public const int headerId = 2130772001;
			
			// aapt resource value: 0x7f01002a
			public const int headerTextColor = 2130772010;
			
			// aapt resource value: 0x7f010031
			public const int hint = 2130772017;
			
			// aapt resource value: 0x7f01001b
			public const int leftButtonText = 2130771995;
			
			// aapt resource value: 0x7f01001d
			public const int leftButtonVisible = 2130771997;
			
			// aapt resource value: 0x7f010000
			public const int mode = 2130771968;
			
			// aapt resource value: 0x7f010029
			public const int ptrHeaderBackground = 2130772009;
			
			// aapt resource value: 0x7f010023
			public const int pullDownProgressIndicatorId = 2130772003;
			
			// aapt resource value: 0x7f010025
			public const int pullDownTension = 2130772005;
			
			// aapt resource value: 0x7f01002c
			public const int pullEnabled = 2130772012;
			
			// aapt resource value: 0x7f010026
			public const int pullToRefreshText = 2130772006;
			
			// aapt resource value: 0x7f010028
			public const int refreshingText = 2130772008;
			
			// aapt resource value: 0x7f010027
			public const int releaseToRefreshText = 2130772007;
			
			// aapt resource value: 0x7f01001c
			public const int rightButtonText = 2130771996;
			
			// aapt resource value: 0x7f01001e
			public const int rightButtonVisible = 2130771998;
			
			// aapt resource value: 0x7f01000d
			public const int selectorDrawable = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int selectorEnabled = 2130771980;
			
			// aapt resource value: 0x7f010008
			public const int shadowDrawable = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int shadowWidth = 2130771977;
			
			// aapt resource value: 0x7f010024
			public const int snapbackDuration = 2130772004;
			
			// aapt resource value: 0x7f01001a
			public const int titleText = 2130771994;
			
			// aapt resource value: 0x7f010006
			public const int touchModeAbove = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int touchModeBehind = 2130771975;
			
			// aapt resource value: 0x7f010001
			public const int viewAbove = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int viewBehind = 2130771970;
			
			// aapt resource value: 0x7f010032
			public const int toastTextViewStyle = 2130772018;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f07000d
			public const int black_button_text_color = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int button1_text_color = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int button_black_text_color = 2131165199;
			
			// aapt resource value: 0x7f070008
			public const int female_toast_tv = 2131165192;
			
			// aapt resource value: 0x7f070002
			public const int finishirelate = 2131165186;
			
			// aapt resource value: 0x7f07000b
			public const int talrorix_blue = 2131165195;
			
			// aapt resource value: 0x7f07000a
			public const int talrorix_green = 2131165194;
			
			// aapt resource value: 0x7f070009
			public const int talrorix_orange = 2131165193;
			
			// aapt resource value: 0x7f07000c
			public const int talrorix_red = 2131165196;
			
			// aapt resource value: 0x7f070007
			public const int male_toast_tv = 2131165191;
			
			// aapt resource value: 0x7f070000
			public const int popwindowtext_selected = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int popwindowtext_unselected = 2131165185;
			
			// aapt resource value: 0x7f070004
			public const int ptrsharp_sb_gradient_end = 2131165188;
			
			// aapt resource value: 0x7f070003
			public const int ptrsharp_sb_gradient_start = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int ptrsharp_sb_header_text = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int ptrsharp_sb_header_text_shadow = 2131165190;
			
			// aapt resource value: 0x7f070010
			public const int tabindicator_text_color = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int title_button_text_color = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int tool_button_text_color = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int white_button_text_color = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int female = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int gender_female = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int gender_male = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int male = 2131165207;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f080004
			public const int BasicTextSize = 2131230724;
			
			// aapt resource value: 0x7f08000c
			public const int Big_TextSize = 2131230732;
			
			// aapt resource value: 0x7f08000a
			public const int CallVisitDialog = 2131230730;
			
			// aapt resource value: 0x7f080012
			public const int ChattingContentMinHeight = 2131230738;
			
			// aapt resource value: 0x7f080011
			public const int ChattingTextExpandedSize = 2131230737;
			
			// aapt resource value: 0x7f080010
			public const int ChattingTextSize = 2131230736;
			
			// aapt resource value: 0x7f080016
			public const int ConversationItemHeight = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int Icon_Preference_Size = 2131230743;
			
			// aapt resource value: 0x7f080013
			public const int LargeAvatarSize = 2131230739;
			
			// aapt resource value: 0x7f080003
			public const int LargeTextSize = 2131230723;
			
			// aapt resource value: 0x7f08000b
			public const int Large_TextSize = 2131230731;
			
			// aapt resource value: 0x7f080002
			public const int LargerTextSize = 2131230722;
			
			// aapt resource value: 0x7f080001
			public const int LargestTextSize = 2131230721;
			
			// aapt resource value: 0x7f08000d
			public const int Medium_TextSize = 2131230733;
			
			// aapt resource value: 0x7f080014
			public const int MinAvatarSize = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int PreferenceItemHeight = 2131230741;
			
			// aapt resource value: 0x7f080006
			public const int SmallTextSize = 2131230726;
			
			// aapt resource value: 0x7f08000e
			public const int Small_TextSize = 2131230734;
			
			// aapt resource value: 0x7f080007
			public const int SmallerTextSize = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int SmallestTextSize = 2131230728;
			
			// aapt resource value: 0x7f08000f
			public const int Tiny_TextSize = 2131230735;

			// aapt resource value: 0x7f080005
			public const int TitleTextSize = 2131230725;
			
			// aapt resource value: 0x7f080000
			public const int XLargeTextSize = 2131230720;
			
			// aapt resource value: 0x7f080018
			public const int fastscroll_thumb_width = 2131230744;
			
			// aapt resource value: 0x7f080009
			public const int finishirelate = 2131230729;
			
			// aapt resource value: 0x7f08001a
			public const int shadow_width = 2131230746;
			
			// aapt resource value: 0x7f080019
			public const int slidingmenu_offset = 2131230745;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int add_doctor = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int add_reply_2x = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int addpatient = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int aircraft_2x = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int arrow_slim_gray = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int arrow_slim_gray_norml = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int arrow_slim_gray_pressed = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int arrow_slim_green = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int arrow_slim_green_norml = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int arrow_slim_green_pressed = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int attchment_2x = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int avatar_department = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int avatar_doctor = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int avatar_patient = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int avatar_service = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int badge_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int bell_forbid = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int bloodsugar_2x = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int bootstrap_font_1 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int bootstrap_font_2 = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int border_top_bottom_bg = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int bottom_white_bg = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int botton_SA2x = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int btn_blue_bg = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int btn_blue_big_round_bg = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int btn_dianhua_2x = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int btn_fastreply_2x = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int btn_green_bg = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int btn_green_dark_bg = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int btn_input_increase_2x = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int btn_input_key_2x = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int btn_jiahao_2x = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int btn_jieshu_2x = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int btn_orange_bg = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int btn_PatientInfo_2x = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int btn_picture_2x = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int btn_red_bg = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int btn_transparent_green_bg = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int btn_transparent_round_bg = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int btn_zhuanzhen_2x = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int button_guide = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int button_guide_bg = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int button_jujue = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int button_jujueHL = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int button_transparent_bg = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int call = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int CallVisitDialog = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int CallVisitNegative_selector = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int CallVisitPositive_selector = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int card = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int category = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int certificate = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int certification = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int certification_success = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int certified = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int chatfrom_app_bg = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int chatfrom_bg = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int chatfrom_bg_app_normal = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int chatfrom_bg_app_pressed = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int chatfrom_bg_normal = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int chatfrom_bg_pressed = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int chatsystem_bg = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int chatto_app_bg = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int chatto_assistant_bg = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int chatto_bg = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int chatto_bg_app_normal = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int chatto_bg_app_pressed = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int chatto_bg_normal = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int chatto_bg_pressed = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int clearpushs_selector = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int CoinsStacks_2x = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int completion = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int confirmation2x = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int direction = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int discovery_bg = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int doctor = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int doctor_info_bg = 2130837580;

			// aapt resource value: 0x7f02004d
            public const int download = 2130837581;

			// aapt resource value: 0x7f02004e
            public const int editname = 2130837582;

			// aapt resource value: 0x7f02004f
			public const int edittext_white_bg = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int entry2x = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int entry_black = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int fast_reply_2x = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int fenlei_bkgleft = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int fenlei_bkgright = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int fenlei_sanjiao2x = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int filter_2x = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int finishirelate = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int FinishRelateBkg2x = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int FinishRelateBkgHL2x = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int first_item = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int form_one_item = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int form_single_item = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int form_single_nopressed_item = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int freephone_bg = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int guide_bg = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int guide_dot = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int guide_dot_bg = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int guide_dotHL = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int guide_pic1 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int guide_pic2 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int guide_pic3 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int guide_pic4 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int guide_recorddetails1 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int guide_recorddetails2 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int history_bag = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int history_bag_bg = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int history_btn = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int history_face = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int history_face_bg = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int history_picture = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int history_picture_bg = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int history_tel = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int history_tel_bg = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int home_bag_2x = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int home_face_2x = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int home_massage_del_2x = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int home_massage_del_2x_pressed = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int home_picture_2x = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int home_plus_2x = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int home_tel_2x = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int hospitaldata_2x = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int house = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int ic_errorstatus = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int ic_successstatus = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int icon = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int icon_add = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int icon_agree2x = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int icon_agreeHL2x = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int icon_doc_2x = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int icon_edit = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int icon_nurse = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int icon_reject2x = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int icon_rejectHL2x = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int icon_search = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int icon_share = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int icon_xiaoxitongzhi2x = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int icon_xiaoxitongzhiHL2x = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int idcard = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int increase_2x = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int input_bg_2x = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ios7_switch_btn = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ios7_switch_off = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ios7_switch_on = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int listitem_bg = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int listitem_box_bg = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int listitem_contrary_bg = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int listitem_white_bg = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int login_bg = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int login_password = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int login_single_item = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int login_user = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int loginbutton_bg = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int logo = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int map = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int microsite_setting = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int net_warn_background = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int net_warn_icon = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int notice = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int notification_icon = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int nurse_bg_app_normal = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int nurse_bg_app_pressed = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int patient_bloodsugar = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int patient_examination = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int patient_hospital = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int phone = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int popwindowlistitem_bg = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int preference_first_item = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int preference_last_item = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int preference_one_item = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int preference_single_item = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int progress_medium_holo = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ptrsharp_serious_business_gradient = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int pulltorefresharp = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int pushscenter_selector = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int registerbutton_bg = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int reset2x = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int round_border_gray_bg = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int roundedbg = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int roundedbgdark = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int schedule_bg = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int search_hospital = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int section_bg = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int sectionindicator_bg = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int service_bg = 2130837688;

			// aapt resource value: 0x7f0200b9
            public const int service_icon_alendar = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int service_icon_arrow = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int service_icon_code = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int set_about_2x = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int set_card_2x = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int set_check_update_2x = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int set_facetime_2x = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int set_help_2x = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int set_income_2x = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int set_micstation_2x = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int set_schedule_2x = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int set_service_2x = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int set_system_2x = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int set_system_notifics_2x = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int set_tag_2x = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int set_tag_edit_2x = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int set_tag_square_2x = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int set_teltime_2x = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int set_wechat_2x = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int shadow = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int share = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int share_browser2x = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int share_copy2x = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int share_friends_circle2x = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int share_more_icon2x = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int share_sina_icon2x = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int share_sms_icon2x = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int share_transparent_bg = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int share_wecat_icon2x = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int sms = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int spinner_20_inner_holo = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int spinner_20_outer_holo = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int splash = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int start_certification = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int submenu = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int surprised = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int switch_but_left_bg = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int switch_but_right_bg = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int tab_bg = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int tab_dialog = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int tab_dialog_normal = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int tab_dialog_pressed = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int tab_discovery = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int tab_discovery_normal = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int tab_discovery_pressed = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int tab_edittext_bg = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int tab_edittext_white_bg = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int tab_patient = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int tab_patient_normal = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int tab_patient_pressed = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int tab_setting = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int tab_setting_normal = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int tab_setting_pressed = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int tag_tag_add_2x = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int tag_tag_del_2x = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int tel_agree_2x = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int tel_bag_2x = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int tel_detail_agree_2x = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int tel_detail_refuse_2x = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int tel_picture_2x = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int tel_record_2x = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int title_back_black_normal = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int title_back_black_pressed = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int title_back_normal = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int title_back_pressed = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int title_button_back_bg = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int title_button_back_black_bg = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int title_button_right_bg = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int toggle_selector = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int tool_bg = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int tool_button_left_bg = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int tool_button_right_bg = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int tool_left_panel_bg = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int umeng_common_gradient_green = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int umeng_common_gradient_orange = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int umeng_common_gradient_red = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int umeng_update_btn_check_off_focused_holo_light = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int umeng_update_btn_check_off_holo_light = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int umeng_update_btn_check_off_pressed_holo_light = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int umeng_update_btn_check_on_focused_holo_light = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int umeng_update_btn_check_on_holo_light = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int umeng_update_btn_check_on_pressed_holo_light = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int umeng_update_button_cancel_bg_focused = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int umeng_update_button_cancel_bg_normal = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int umeng_update_button_cancel_bg_selector = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int umeng_update_button_cancel_bg_tap = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int umeng_update_button_check_selector = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int umeng_update_button_close_bg_selector = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int umeng_update_button_ok_bg_focused = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int umeng_update_button_ok_bg_normal = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int umeng_update_button_ok_bg_selector = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int umeng_update_button_ok_bg_tap = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int umeng_update_close_bg_normal = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int umeng_update_close_bg_tap = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int umeng_update_dialog_bg = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int umeng_update_title_bg = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int umeng_update_wifi_disable = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int avatar_department_default = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int avatar_doctor_default = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int avatar_feedback_default = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int avatar_patient_default = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int default_avatar = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int default_icon = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int default_icon_app = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int default_icon_doctor = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int default_icon_patient = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int demo = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int doctor_default_icon = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int dot = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int guide_four = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int guide_one = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int guide_three = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int guide_two = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int ic_more = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int ic_more_hover = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int Icon = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int icon_user_s = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int img_avatar_men = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int photo = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int picture_chouxiangqiu = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int point_light = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int popupwindow3 = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int popupwindow4 = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int portrait = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int rounded = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int user_default = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int user_doctor_default = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int 人物图标1 = 2130837816;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f060026
			public const int Avatar = 2131099686;
			
			// aapt resource value: 0x7f060086
			public const int Badge = 2131099782;
			
			// aapt resource value: 0x7f06011f
			public const int CentreEditText = 2131099935;
			
			// aapt resource value: 0x7f0600ef
			public const int CheckUpdateSection = 2131099887;
			
			// aapt resource value: 0x7f06003e
			public const int Content = 2131099710;
			
			// aapt resource value: 0x7f0600c1
			public const int ContentEditText = 2131099841;
			
			// aapt resource value: 0x7f0600e2
			public const int DepartmentSection = 2131099874;
			
			// aapt resource value: 0x7f060040
			public const int DownloadProgress = 2131099712;
			
			// aapt resource value: 0x7f0600c0
			public const int EditorPanel = 2131099840;
			
			// aapt resource value: 0x7f0600b0
			public const int From = 2131099824;
			
			// aapt resource value: 0x7f0600e0
			public const int HospitalSection = 2131099872;
			
			// aapt resource value: 0x7f0600ff
			public const int Icon = 2131099903;
			
			// aapt resource value: 0x7f060041
			public const int Image = 2131099713;
			
			// aapt resource value: 0x7f06011e
			public const int LeftButton = 2131099934;
			
			// aapt resource value: 0x7f06011d
			public const int LeftPanel = 2131099933;
			
			// aapt resource value: 0x7f0600b4
			public const int Line = 2131099828;
			
			// aapt resource value: 0x7f060091
			public const int LoginButton = 2131099793;
			
			// aapt resource value: 0x7f06008c
			public const int Logo = 2131099788;
			
			// aapt resource value: 0x7f0600f5
			public const int LogoutButton = 2131099893;
			
			// aapt resource value: 0x7f0600bc
			public const int Message = 2131099836;
			
			// aapt resource value: 0x7f0600af
			public const int Money = 2131099823;
			
			// aapt resource value: 0x7f060012
			public const int Name = 2131099666;
			
			// aapt resource value: 0x7f060029
			public const int NegativeButton = 2131099689;
			
			// aapt resource value: 0x7f06009a
			public const int NetworkStatus = 2131099802;
			
			// aapt resource value: 0x7f06003f
			public const int Panel = 2131099711;
			
			// aapt resource value: 0x7f060090
			public const int Password = 2131099792;
			
			// aapt resource value: 0x7f0600e1
			public const int PositionSection = 2131099873;
			
			// aapt resource value: 0x7f06002a
			public const int PositiveButton = 2131099690;
			
			// aapt resource value: 0x7f0600ba
			public const int PushCount = 2131099834;
			
			// aapt resource value: 0x7f060122
			public const int QRCode = 2131099938;
			
			// aapt resource value: 0x7f060092
			public const int RegisterButton = 2131099794;
			
			// aapt resource value: 0x7f06011c
			public const int RightButton = 2131099932;
			
			// aapt resource value: 0x7f0600c2
			public const int SendButton = 2131099842;
			
			// aapt resource value: 0x7f0600e9
			public const int TagSection = 2131099881;
			
			// aapt resource value: 0x7f0600b3
			public const int Text = 2131099827;
			
			// aapt resource value: 0x7f0600b2
			public const int TextEmpty = 2131099826;
			
			// aapt resource value: 0x7f060027
			public const int Time = 2131099687;
			
			// aapt resource value: 0x7f06003c
			public const int TimeContent = 2131099708;
			
			// aapt resource value: 0x7f060045
			public const int Title = 2131099717;
			
			// aapt resource value: 0x7f06000e
			public const int TitleBackButton = 2131099662;
			
			// aapt resource value: 0x7f060042
			public const int UploadProgress = 2131099714;
			
			// aapt resource value: 0x7f06008e
			public const int UserName = 2131099790;
			
			// aapt resource value: 0x7f060097
			public const int WebView = 2131099799;
			
			// aapt resource value: 0x7f060061
			public const int beforeToggle = 2131099745;
			
			// aapt resource value: 0x7f060064
			public const int behindToggle = 2131099748;
			
			// aapt resource value: 0x7f060096
			public const int btSetting = 2131099798;
			
			// aapt resource value: 0x7f060095
			public const int btShare = 2131099797;
			
			// aapt resource value: 0x7f0600a9
			public const int btnAdd = 2131099817;
			
			// aapt resource value: 0x7f060025
			public const int btnCancel = 2131099685;
			
			// aapt resource value: 0x7f060033
			public const int btnCertificatePicture = 2131099699;
			
			// aapt resource value: 0x7f0600a1
			public const int btnContactPatient = 2131099809;
			
			// aapt resource value: 0x7f0600aa
			public const int btnGrouping = 2131099818;
			
			// aapt resource value: 0x7f06003b
			public const int btnHomepage = 2131099707;
			
			// aapt resource value: 0x7f060039
			public const int btnIdcardPicture = 2131099705;
			
			// aapt resource value: 0x7f060076
			public const int btnOK = 2131099766;
			
			// aapt resource value: 0x7f0600d8
			public const int btnPhoneRegister = 2131099864;
			
			// aapt resource value: 0x7f0600bf
			public const int btnReopen = 2131099839;
			
			// aapt resource value: 0x7f0600e4
			public const int btnSearch = 2131099876;
			
			// aapt resource value: 0x7f060068
			public const int btnSearchDoctor = 2131099752;
			
			// aapt resource value: 0x7f0600d3
			public const int btnSend = 2131099859;
			
			// aapt resource value: 0x7f060024
			public const int btnSubmit = 2131099684;
			
			// aapt resource value: 0x7f060007
			public const int butAdd = 2131099655;
			
			// aapt resource value: 0x7f06005b
			public const int butAfternoon = 2131099739;
			
			// aapt resource value: 0x7f06007b
			public const int butConfirm = 2131099771;
			
			// aapt resource value: 0x7f060080
			public const int butEnter = 2131099776;
			
			// aapt resource value: 0x7f0600d9
			public const int butGetCaptcha = 2131099865;
			
			// aapt resource value: 0x7f06007c
			public const int butISee = 2131099772;
			
			// aapt resource value: 0x7f06005a
			public const int butMorning = 2131099738;
			
			// aapt resource value: 0x7f0600dc
			public const int butNext = 2131099868;
			
			// aapt resource value: 0x7f0600e3
			public const int butRegister = 2131099875;
			
			// aapt resource value: 0x7f06006c
			public const int content_fragment = 2131099756;
			
			// aapt resource value: 0x7f060066
			public const int content_frame = 2131099750;
			
			// aapt resource value: 0x7f06010b
			public const int cursor = 2131099915;
			
			// aapt resource value: 0x7f060022
			public const int edtContent = 2131099682;
			
			// aapt resource value: 0x7f060099
			public const int empty = 2131099801;
			
			// aapt resource value: 0x7f0600da
			public const int etCaptcha = 2131099866;
			
			// aapt resource value: 0x7f060077
			public const int etContent = 2131099767;
			
			// aapt resource value: 0x7f060006
			public const int etMobile = 2131099654;
			
			// aapt resource value: 0x7f0600df
			public const int etName = 2131099871;
			
			// aapt resource value: 0x7f0600dd
			public const int etPassword1 = 2131099869;
			
			// aapt resource value: 0x7f0600de
			public const int etPassword2 = 2131099870;
			
			// aapt resource value: 0x7f0600d5
			public const int etReferralMsg = 2131099861;
			
			// aapt resource value: 0x7f06005f
			public const int etRemark = 2131099743;
			
			// aapt resource value: 0x7f0600e5
			public const int etSearch = 2131099877;
			
			// aapt resource value: 0x7f06002b
			public const int fram = 2131099691;
			
			// aapt resource value: 0x7f060003
			public const int fullscreen = 2131099651;
			
			// aapt resource value: 0x7f06009b
			public const int gridview = 2131099803;
			
			// aapt resource value: 0x7f0600b6
			public const int header = 2131099830;
			
			// aapt resource value: 0x7f0600b5
			public const int header_container = 2131099829;
			
			// aapt resource value: 0x7f060010
			public const int ibtDownload = 2131099664;
			
			// aapt resource value: 0x7f0600bd
			public const int ibtnPatientInfo = 2131099837;
			
			// aapt resource value: 0x7f0600b8
			public const int icon = 2131099832;
			
			// aapt resource value: 0x7f06007e
			public const int imgEnter = 2131099774;
			
			// aapt resource value: 0x7f0600d1
			public const int iv2 = 2131099857;
			
			// aapt resource value: 0x7f0600d2
			public const int iv3 = 2131099858;
			
			// aapt resource value: 0x7f06007a
			public const int ivAddReply = 2131099770;
			
			// aapt resource value: 0x7f060020
			public const int ivAgree = 2131099680;
			
			// aapt resource value: 0x7f0600a5
			public const int ivAttchment = 2131099813;
			
			// aapt resource value: 0x7f060011
			public const int ivAvatar = 2131099665;
			
			// aapt resource value: 0x7f060062
			public const int ivBeforeAgree = 2131099746;
			
			// aapt resource value: 0x7f060065
			public const int ivBehindAgree = 2131099749;
			
			// aapt resource value: 0x7f0600a7
			public const int ivBloodSugar = 2131099815;
			
			// aapt resource value: 0x7f0600fb
			public const int ivBrowser = 2131099899;
			
			// aapt resource value: 0x7f06002f
			public const int ivCertificate = 2131099695;
			
			// aapt resource value: 0x7f060031
			public const int ivCertificateCompletion = 2131099697;
			
			// aapt resource value: 0x7f060034
			public const int ivCertificatePicture = 2131099700;
			
			// aapt resource value: 0x7f0600bb
			public const int ivClear = 2131099835;
			
			// aapt resource value: 0x7f0600a8
			public const int ivConfirmation = 2131099816;
			
			// aapt resource value: 0x7f0600fa
			public const int ivCopy = 2131099898;
			
			// aapt resource value: 0x7f060101
			public const int ivDel = 2131099905;
			
			// aapt resource value: 0x7f060100
			public const int ivEdit = 2131099904;
			
			// aapt resource value: 0x7f0600ab
			public const int ivEditName = 2131099819;
			
			// aapt resource value: 0x7f0600d0
			public const int ivEndRecord = 2131099856;
			
			// aapt resource value: 0x7f060081
			public const int ivExpand = 2131099777;
			
			// aapt resource value: 0x7f060023
			public const int ivFastReply = 2131099683;
			
			// aapt resource value: 0x7f06010c
			public const int ivFilter = 2131099916;
			
			// aapt resource value: 0x7f0600f7
			public const int ivFriendsCircle = 2131099895;
			
			// aapt resource value: 0x7f060084
			public const int ivHistory = 2131099780;
			
			// aapt resource value: 0x7f0600a3
			public const int ivHospitalData = 2131099811;
			
			// aapt resource value: 0x7f060085
			public const int ivIcon = 2131099781;
			
			// aapt resource value: 0x7f060035
			public const int ivIdcard = 2131099701;
			
			// aapt resource value: 0x7f060037
			public const int ivIdcardCompletion = 2131099703;
			
			// aapt resource value: 0x7f06003a
			public const int ivIdcardPicture = 2131099706;
			
			// aapt resource value: 0x7f060120
			public const int ivImage = 2131099936;
			
			// aapt resource value: 0x7f0600ac
			public const int ivMobile = 2131099820;
			
			// aapt resource value: 0x7f0600f9
			public const int ivMore = 2131099897;
			
			// aapt resource value: 0x7f06008f
			public const int ivPassword = 2131099791;
			
			// aapt resource value: 0x7f0600c9
			public const int ivPicture = 2131099849;
			
			// aapt resource value: 0x7f0600cb
			public const int ivPlus = 2131099851;
			
			// aapt resource value: 0x7f0600ce
			public const int ivReferral = 2131099854;
			
			// aapt resource value: 0x7f060021
			public const int ivRefuse = 2131099681;
			
			// aapt resource value: 0x7f060079
			public const int ivReply = 2131099769;
			
			// aapt resource value: 0x7f0600fd
			public const int ivSMS = 2131099901;
			
			// aapt resource value: 0x7f060043
			public const int ivSendFailed = 2131099715;
			
			// aapt resource value: 0x7f0600f8
			public const int ivSina = 2131099896;
			
			// aapt resource value: 0x7f0600c7
			public const int ivTel = 2131099847;
			
			// aapt resource value: 0x7f06008d
			public const int ivUser = 2131099789;
			
			// aapt resource value: 0x7f0600f6
			public const int ivWecat = 2131099894;
			
			// aapt resource value: 0x7f060060
			public const int layoutbefore = 2131099744;
			
			// aapt resource value: 0x7f060063
			public const int layoutbehind = 2131099747;
			
			// aapt resource value: 0x7f060001
			public const int left = 2131099649;
			
			// aapt resource value: 0x7f060049
			public const int linearLayout1 = 2131099721;
			
			// aapt resource value: 0x7f060098
			public const int list = 2131099800;
			
			// aapt resource value: 0x7f06000a
			public const int ll = 2131099658;
			
			// aapt resource value: 0x7f06007f
			public const int llAddPatient = 2131099775;
			
			// aapt resource value: 0x7f06001d
			public const int llComment = 2131099677;
			
			// aapt resource value: 0x7f0600ad
			public const int llFreePhone = 2131099821;
			
			// aapt resource value: 0x7f06006f
			public const int llMicroSite = 2131099759;
			
			// aapt resource value: 0x7f060083
			public const int llRoot = 2131099779;
			
			// aapt resource value: 0x7f0600ae
			public const int llSMSAddPatient = 2131099822;
			
			// aapt resource value: 0x7f060059
			public const int llSwitch = 2131099737;
			
			// aapt resource value: 0x7f06002d
			public const int ll_loading = 2131099693;
			
			// aapt resource value: 0x7f060072
			public const int ll_popup = 2131099762;
			
			// aapt resource value: 0x7f06008a
			public const int loadingImage = 2131099786;
			
			// aapt resource value: 0x7f060088
			public const int loadingProgressBar = 2131099784;
			
			// aapt resource value: 0x7f06008b
			public const int loadingProgressWheel = 2131099787;
			
			// aapt resource value: 0x7f06002e
			public const int loading_process_dialog_progressBar = 2131099694;
			
			// aapt resource value: 0x7f060058
			public const int mViewPager = 2131099736;
			
			// aapt resource value: 0x7f060004
			public const int margin = 2131099652;
			
			// aapt resource value: 0x7f060094
			public const int menu_frame = 2131099796;
			
			// aapt resource value: 0x7f060032
			public const int pbCertificate = 2131099698;
			
			// aapt resource value: 0x7f060038
			public const int pbIdcard = 2131099704;
			
			// aapt resource value: 0x7f0600be
			public const int ptr_wrapper = 2131099838;
			
			// aapt resource value: 0x7f0600b7
			public const int pullDownProgressIndicator = 2131099831;
			
			// aapt resource value: 0x7f060082
			public const int realtabcontent = 2131099778;
			
			// aapt resource value: 0x7f060002
			public const int right = 2131099650;
			
			// aapt resource value: 0x7f06004a
			public const int rl0 = 2131099722;
			
			// aapt resource value: 0x7f06004c
			public const int rl1 = 2131099724;
			
			// aapt resource value: 0x7f06004e
			public const int rl2 = 2131099726;
			
			// aapt resource value: 0x7f060050
			public const int rl3 = 2131099728;
			
			// aapt resource value: 0x7f060052
			public const int rl4 = 2131099730;
			
			// aapt resource value: 0x7f060054
			public const int rl5 = 2131099732;
			
			// aapt resource value: 0x7f060056
			public const int rl6 = 2131099734;
			
			// aapt resource value: 0x7f060067
			public const int rl7 = 2131099751;
			
			// aapt resource value: 0x7f0600a4
			public const int rlAttchment = 2131099812;
			
			// aapt resource value: 0x7f06009f
			public const int rlAttchmentSection = 2131099807;
			
			// aapt resource value: 0x7f06000d
			public const int rlBack = 2131099661;
			
			// aapt resource value: 0x7f0600a6
			public const int rlBloodSugar = 2131099814;
			
			// aapt resource value: 0x7f0600a0
			public const int rlBloodSugarSection = 2131099808;
			
			// aapt resource value: 0x7f060070
			public const int rlCall = 2131099760;
			
			// aapt resource value: 0x7f060075
			public const int rlCancel = 2131099765;
			
			// aapt resource value: 0x7f060074
			public const int rlDelay = 2131099764;
			
			// aapt resource value: 0x7f0600cf
			public const int rlEndRecord = 2131099855;
			
			// aapt resource value: 0x7f06009e
			public const int rlExaminationDataSection = 2131099806;
			
			// aapt resource value: 0x7f0600c5
			public const int rlFastReply = 2131099845;
			
			// aapt resource value: 0x7f060093
			public const int rlForgotPassword = 2131099795;
			
			// aapt resource value: 0x7f0600f4
			public const int rlHelp = 2131099892;
			
			// aapt resource value: 0x7f0600a2
			public const int rlHospitalData = 2131099810;
			
			// aapt resource value: 0x7f06009d
			public const int rlHospitalDataSection = 2131099805;
			
			// aapt resource value: 0x7f0600ea
			public const int rlMicroSite = 2131099882;
			
			// aapt resource value: 0x7f060073
			public const int rlNoTime = 2131099763;
			
			// aapt resource value: 0x7f0600e8
			public const int rlPhoto = 2131099880;
			
			// aapt resource value: 0x7f0600e7
			public const int rlPhotoGraph = 2131099879;
			
			// aapt resource value: 0x7f0600c8
			public const int rlPicture = 2131099848;
			
			// aapt resource value: 0x7f0600ca
			public const int rlPlus = 2131099850;
			
			// aapt resource value: 0x7f0600cd
			public const int rlReferral = 2131099853;
			
			// aapt resource value: 0x7f060008
			public const int rlRoot = 2131099656;
			
			// aapt resource value: 0x7f0600ec
			public const int rlSchedule = 2131099884;
			
			// aapt resource value: 0x7f0600f3
			public const int rlService = 2131099891;
			
			// aapt resource value: 0x7f0600eb
			public const int rlShareVZhen = 2131099883;
			
			// aapt resource value: 0x7f06009c
			public const int rlTagSection = 2131099804;
			
			// aapt resource value: 0x7f0600c6
			public const int rlTel = 2131099846;
			
			// aapt resource value: 0x7f060044
			public const int rlTitleBar = 2131099716;
			
			// aapt resource value: 0x7f060000
			public const int selected_view = 2131099648;
			
			// aapt resource value: 0x7f0600fe
			public const int slidingmenumain = 2131099902;
			
			// aapt resource value: 0x7f060028
			public const int statusText = 2131099688;
			
			// aapt resource value: 0x7f060048
			public const int svContent = 2131099720;
			
			// aapt resource value: 0x7f0600c4
			public const int tableRow1 = 2131099844;
			
			// aapt resource value: 0x7f0600cc
			public const int tableRow2 = 2131099852;
			
			// aapt resource value: 0x7f0600ee
			public const int tbtnScheduleNotification = 2131099886;
			
			// aapt resource value: 0x7f0600b9
			public const int text = 2131099833;
			
			// aapt resource value: 0x7f06004b
			public const int text0 = 2131099723;
			
			// aapt resource value: 0x7f06004d
			public const int text1 = 2131099725;
			
			// aapt resource value: 0x7f06004f
			public const int text2 = 2131099727;
			
			// aapt resource value: 0x7f060051
			public const int text3 = 2131099729;
			
			// aapt resource value: 0x7f060053
			public const int text4 = 2131099731;
			
			// aapt resource value: 0x7f060055
			public const int text5 = 2131099733;
			
			// aapt resource value: 0x7f060057
			public const int text6 = 2131099735;
			
			// aapt resource value: 0x7f060109
			public const int text7 = 2131099913;
			
			// aapt resource value: 0x7f0600ed
			public const int textView1 = 2131099885;
			
			// aapt resource value: 0x7f060089
			public const int textViewStatus = 2131099785;

			// aapt resource value: 0x7f0600c3
			public const int tlExpand = 2131099843;
			
			// aapt resource value: 0x7f060013
			public const int ttvGenderAge = 2131099667;
			
			// aapt resource value: 0x7f0600f1
			public const int ttvNew = 2131099889;
			
			// aapt resource value: 0x7f060121
			public const int tvAuthor = 2131099937;
			
			// aapt resource value: 0x7f06000f
			public const int tvBack = 2131099663;
			
			// aapt resource value: 0x7f060103
			public const int tvBadge1 = 2131099907;
			
			// aapt resource value: 0x7f060104
			public const int tvBadge2 = 2131099908;
			
			// aapt resource value: 0x7f060105
			public const int tvBadge3 = 2131099909;
			
			// aapt resource value: 0x7f060106
			public const int tvBadge4 = 2131099910;
			
			// aapt resource value: 0x7f060107
			public const int tvBadge5 = 2131099911;
			
			// aapt resource value: 0x7f060108
			public const int tvBadge6 = 2131099912;
			
			// aapt resource value: 0x7f06010a
			public const int tvBadge7 = 2131099914;
			
			// aapt resource value: 0x7f060014
			public const int tvBirthday = 2131099668;
			
			// aapt resource value: 0x7f060046
			public const int tvCancel = 2131099718;
			
			// aapt resource value: 0x7f060030
			public const int tvCertificate = 2131099696;
			
			// aapt resource value: 0x7f0600f0
			public const int tvCheckUpdate = 2131099888;
			
			// aapt resource value: 0x7f06001f
			public const int tvComment = 2131099679;
			
			// aapt resource value: 0x7f06001e
			public const int tvComment1 = 2131099678;
			
			// aapt resource value: 0x7f060078
			public const int tvContent = 2131099768;
			
			// aapt resource value: 0x7f060017
			public const int tvCreateTime = 2131099671;
			
			// aapt resource value: 0x7f060016
			public const int tvCreateTime1 = 2131099670;
			
			// aapt resource value: 0x7f06000c
			public const int tvDate = 2131099660;
			
			// aapt resource value: 0x7f06006d
			public const int tvDepartment = 2131099757;
			
			// aapt resource value: 0x7f06000b
			public const int tvDescription = 2131099659;
			
			// aapt resource value: 0x7f06001a
			public const int tvDescription1 = 2131099674;
			
			// aapt resource value: 0x7f0600e6
			public const int tvEmptyHint = 2131099878;
			
			// aapt resource value: 0x7f060047
			public const int tvFinish = 2131099719;
			
			// aapt resource value: 0x7f06007d
			public const int tvHint = 2131099773;
			
			// aapt resource value: 0x7f060071
			public const int tvHospital = 2131099761;
			
			// aapt resource value: 0x7f060036
			public const int tvIdcard = 2131099702;
			
			// aapt resource value: 0x7f0600d4
			public const int tvMessage = 2131099860;
			
			// aapt resource value: 0x7f060015
			public const int tvMobile = 2131099669;
			
			// aapt resource value: 0x7f0600b1
			public const int tvMoney = 2131099825;
			
			// aapt resource value: 0x7f06003d
			public const int tvName = 2131099709;
			
			// aapt resource value: 0x7f06006a
			public const int tvNews = 2131099754;
			
			// aapt resource value: 0x7f06006b
			public const int tvOpenCourse = 2131099755;
			
			// aapt resource value: 0x7f06005d
			public const int tvPeriod = 2131099741;
			
			// aapt resource value: 0x7f06006e
			public const int tvPosition = 2131099758;
			
			// aapt resource value: 0x7f0600d6
			public const int tvReferralDoctor = 2131099862;
			
			// aapt resource value: 0x7f0600d7
			public const int tvReferralMsg = 2131099863;
			
			// aapt resource value: 0x7f06001c
			public const int tvStatus = 2131099676;
			
			// aapt resource value: 0x7f06001b
			public const int tvStatus1 = 2131099675;
			
			// aapt resource value: 0x7f0600db
			public const int tvTerms = 2131099867;
			
			// aapt resource value: 0x7f060087
			public const int tvTitle = 2131099783;
			
			// aapt resource value: 0x7f06005e
			public const int tvToday = 2131099742;
			
			// aapt resource value: 0x7f060069
			public const int tvTrend = 2131099753;
			
			// aapt resource value: 0x7f0600f2
			public const int tvVersionName = 2131099890;
			
			// aapt resource value: 0x7f060019
			public const int tvVisitTime = 2131099673;
			
			// aapt resource value: 0x7f060018
			public const int tvVisitTime1 = 2131099672;
			
			// aapt resource value: 0x7f06005c
			public const int tvWeek = 2131099740;
			
			// aapt resource value: 0x7f0600fc
			public const int tvcancel = 2131099900;

			// aapt resource value: 0x7f06002c
			public const int ucSearchEditText = 2131099692;
			
			// aapt resource value: 0x7f060005
			public const int ucTitleBar = 2131099653;
			
			// aapt resource value: 0x7f060102
			public const int ucToolBar = 2131099906;
			
			// aapt resource value: 0x7f06010d
			public const int umeng_common_icon_view = 2131099917;
			
			// aapt resource value: 0x7f060111
			public const int umeng_common_notification = 2131099921;
			
			// aapt resource value: 0x7f06010e
			public const int umeng_common_notification_controller = 2131099918;
			
			// aapt resource value: 0x7f060114
			public const int umeng_common_progress_bar = 2131099924;
			
			// aapt resource value: 0x7f060113
			public const int umeng_common_progress_text = 2131099923;
			
			// aapt resource value: 0x7f060110
			public const int umeng_common_rich_notification_cancel = 2131099920;
			
			// aapt resource value: 0x7f06010f
			public const int umeng_common_rich_notification_continue = 2131099919;
			
			// aapt resource value: 0x7f060112
			public const int umeng_common_title = 2131099922;
			
			// aapt resource value: 0x7f060117
			public const int umeng_update_content = 2131099927;
			
			// aapt resource value: 0x7f06011a
			public const int umeng_update_id_cancel = 2131099930;
			
			// aapt resource value: 0x7f060118
			public const int umeng_update_id_check = 2131099928;
			
			// aapt resource value: 0x7f060116
			public const int umeng_update_id_close = 2131099926;
			
			// aapt resource value: 0x7f06011b
			public const int umeng_update_id_ignore = 2131099931;
			
			// aapt resource value: 0x7f060119
			public const int umeng_update_id_ok = 2131099929;
			
			// aapt resource value: 0x7f060115
			public const int umeng_update_wifi_indicator = 2131099925;
			
			// aapt resource value: 0x7f060009
			public const int viewpager = 2131099657;
			
			// aapt resource value: 0x7f060123
			public const int _ivItemAvatar = 2131099939;
			
			// aapt resource value: 0x7f060124
			public const int add_patient = 2131099940;
			
			// aapt resource value: 0x7f060125
			public const int AddNewDoctor = 2131099941;
			
			// aapt resource value: 0x7f060126
			public const int AddNewPatient = 2131099942;
			
			// aapt resource value: 0x7f060127
			public const int btConfirm = 2131099943;
			
			// aapt resource value: 0x7f060128
			public const int btn_save = 2131099944;
			
			// aapt resource value: 0x7f060129
			public const int btnBack = 2131099945;
			
			// aapt resource value: 0x7f06012a
			public const int btnClinic = 2131099946;
			
			// aapt resource value: 0x7f06012b
			public const int btnLogout = 2131099947;
			
			// aapt resource value: 0x7f06012c
			public const int btnMobile = 2131099948;
			
			// aapt resource value: 0x7f06012d
			public const int btnNext = 2131099949;
			
			// aapt resource value: 0x7f06012e
			public const int btnToolCancel = 2131099950;
			
			// aapt resource value: 0x7f06012f
			public const int btnToolDone = 2131099951;
			
			// aapt resource value: 0x7f060130
			public const int btnViewDialog = 2131099952;
			
			// aapt resource value: 0x7f060131
			public const int btTagsManagement = 2131099953;
			
			// aapt resource value: 0x7f060132
			public const int butTag = 2131099954;
			
			// aapt resource value: 0x7f060133
			public const int butTelephone = 2131099955;
			
			// aapt resource value: 0x7f060134
			public const int buttonLayout = 2131099956;
			
			// aapt resource value: 0x7f060135
			public const int cancelButton = 2131099957;
			
			// aapt resource value: 0x7f060136
			public const int confirmButton = 2131099958;
			
			// aapt resource value: 0x7f060137
			public const int connectionErrorPanel = 2131099959;
			
			// aapt resource value: 0x7f060138
			public const int contentEditText = 2131099960;
			
			// aapt resource value: 0x7f060139
			public const int ContentImageView = 2131099961;
			
			// aapt resource value: 0x7f06013a
			public const int ContentProgressBar = 2131099962;
			
			// aapt resource value: 0x7f06013b
			public const int ContentTextView = 2131099963;
			
			// aapt resource value: 0x7f06013c
			public const int department_edt_search = 2131099964;
			
			// aapt resource value: 0x7f06013d
			public const int discoveryFragmentContainer = 2131099965;
			
			// aapt resource value: 0x7f06013e
			public const int discoveryNewsTab = 2131099966;
			
			// aapt resource value: 0x7f06013f
			public const int discoveryOpenCourseTab = 2131099967;
			
			// aapt resource value: 0x7f060140
			public const int discoveryTrendTab = 2131099968;
			
			// aapt resource value: 0x7f060141
			public const int dotsLayout = 2131099969;
			
			// aapt resource value: 0x7f060142
			public const int editorPanel = 2131099970;
			
			// aapt resource value: 0x7f060143
			public const int edt_input = 2131099971;
			
			// aapt resource value: 0x7f060144
			public const int edt_reply_input = 2131099972;
			
			// aapt resource value: 0x7f060145
			public const int edt_search = 2131099973;
			
			// aapt resource value: 0x7f060146
			public const int emptyListView = 2131099974;
			
			// aapt resource value: 0x7f060147
			public const int etAuthCode = 2131099975;
			
			// aapt resource value: 0x7f060148
			public const int etMessage = 2131099976;
			
			// aapt resource value: 0x7f060149
			public const int etPassword = 2131099977;
			
			// aapt resource value: 0x7f06014a
			public const int FailedImageView = 2131099978;
			
			// aapt resource value: 0x7f06014b
			public const int flHome = 2131099979;
			
			// aapt resource value: 0x7f06014c
			public const int freePhoneCancelBtn = 2131099980;
			
			// aapt resource value: 0x7f06014d
			public const int freePhoneConfirmBtn = 2131099981;
			
			// aapt resource value: 0x7f06014e
			public const int freePhoneTipTV = 2131099982;
			
			// aapt resource value: 0x7f06014f
			public const int Header42 = 2131099983;
			
			// aapt resource value: 0x7f060150
			public const int header_iv_add = 2131099984;
			
			// aapt resource value: 0x7f060151
			public const int header_iv_back = 2131099985;
			
			// aapt resource value: 0x7f060152
			public const int header_rl_back = 2131099986;
			
			// aapt resource value: 0x7f060153
			public const int header_tv_title = 2131099987;
			
			// aapt resource value: 0x7f060154
			public const int ImageContainer = 2131099988;
			
			// aapt resource value: 0x7f060155
			public const int imageView = 2131099989;
			
			// aapt resource value: 0x7f060156
			public const int img = 2131099990;
			
			// aapt resource value: 0x7f060157
			public const int img1 = 2131099991;
			
			// aapt resource value: 0x7f060158
			public const int img2 = 2131099992;
			
			// aapt resource value: 0x7f060159
			public const int img3 = 2131099993;
			
			// aapt resource value: 0x7f06015a
			public const int img4 = 2131099994;
			
			// aapt resource value: 0x7f06015b
			public const int img5 = 2131099995;
			
			// aapt resource value: 0x7f06015c
			public const int img6 = 2131099996;
			
			// aapt resource value: 0x7f06015d
			public const int img7 = 2131099997;
			
			// aapt resource value: 0x7f06015e
			public const int iv_avatar = 2131099998;
			
			// aapt resource value: 0x7f06015f
			public const int iv_search = 2131099999;
			
			// aapt resource value: 0x7f060160
			public const int iv_sms = 2131100000;
			
			// aapt resource value: 0x7f060161
			public const int IvAvator = 2131100001;
			
			// aapt resource value: 0x7f060162
			public const int ivBack = 2131100002;
			
			// aapt resource value: 0x7f060163
			public const int ivCopyLink = 2131100003;
			
			// aapt resource value: 0x7f060164
			public const int ivFavorites = 2131100004;
			
			// aapt resource value: 0x7f060165
			public const int ivFun = 2131100005;
			
			// aapt resource value: 0x7f060166
			public const int ivGender = 2131100006;
			
			// aapt resource value: 0x7f060167
			public const int ivHeaderLeft = 2131100007;
			
			// aapt resource value: 0x7f060168
			public const int ivIvFriendsCircle = 2131100008;
			
			// aapt resource value: 0x7f060169
			public const int ivLook = 2131100009;
			
			// aapt resource value: 0x7f06016a
			public const int ivOpenBrowser = 2131100010;
			
			// aapt resource value: 0x7f06016b
			public const int ivPhoto = 2131100011;
			
			// aapt resource value: 0x7f06016c
			public const int ivPModifyPName = 2131100012;
			
			// aapt resource value: 0x7f06016d
			public const int ivQQ = 2131100013;
			
			// aapt resource value: 0x7f06016e
			public const int ivReturn = 2131100014;
			
			// aapt resource value: 0x7f06016f
			public const int ivSelected = 2131100015;
			
			// aapt resource value: 0x7f060170
			public const int ivSending = 2131100016;
			
			// aapt resource value: 0x7f060171
			public const int ivTimeline = 2131100017;
			
			// aapt resource value: 0x7f060172
			public const int ivWechat = 2131100018;
			
			// aapt resource value: 0x7f060173
			public const int layDot = 2131100019;
			
			// aapt resource value: 0x7f060174
			public const int layout_about = 2131100020;
			
			// aapt resource value: 0x7f060175
			public const int layout_BigPicture = 2131100021;
			
			// aapt resource value: 0x7f060176
			public const int layoutAll = 2131100022;
			
			// aapt resource value: 0x7f060177
			public const int layTitle = 2131100023;
			
			// aapt resource value: 0x7f060178
			public const int lblTitle = 2131100024;
			
			// aapt resource value: 0x7f060179
			public const int linearlayout = 2131100025;
			
			// aapt resource value: 0x7f06017a
			public const int linearLayout_progress = 2131100026;
			
			// aapt resource value: 0x7f06017b
			public const int listview = 2131100027;
			
			// aapt resource value: 0x7f06017c
			public const int llBook = 2131100028;
			
			// aapt resource value: 0x7f06017d
			public const int llDot = 2131100029;
			
			// aapt resource value: 0x7f06017e
			public const int llLoading = 2131100030;
			
			// aapt resource value: 0x7f06017f
			public const int llPhone = 2131100031;
			
			// aapt resource value: 0x7f060180
			public const int llSMS = 2131100032;
			
			// aapt resource value: 0x7f060181
			public const int llt_contact_add_bg = 2131100033;
			
			// aapt resource value: 0x7f060182
			public const int lstview = 2131100034;
			
			// aapt resource value: 0x7f060183
			public const int mainWebView = 2131100035;
			
			// aapt resource value: 0x7f060184
			public const int MakeAppointTitle = 2131100036;
			
			// aapt resource value: 0x7f060185
			public const int MySearchEditText = 2131100037;
			
			// aapt resource value: 0x7f060186
			public const int MyTitleBar = 2131100038;
			
			// aapt resource value: 0x7f060187
			public const int name = 2131100039;
			
			// aapt resource value: 0x7f060188
			public const int parentLayout = 2131100040;
			
			// aapt resource value: 0x7f060189
			public const int PatientImageView = 2131100041;
			
			// aapt resource value: 0x7f06018a
			public const int pbSending = 2131100042;
			
			// aapt resource value: 0x7f06018b
			public const int PopTextView1 = 2131100043;
			
			// aapt resource value: 0x7f06018c
			public const int position = 2131100044;
			
			// aapt resource value: 0x7f06018d
			public const int qrcode = 2131100045;
			
			// aapt resource value: 0x7f06018e
			public const int RelativeLayout = 2131100046;
			
			// aapt resource value: 0x7f06018f
			public const int RelativeLayout01 = 2131100047;
			
			// aapt resource value: 0x7f060190
			public const int RelativeLayout02 = 2131100048;
			
			// aapt resource value: 0x7f060191
			public const int RelativeLayout03 = 2131100049;
			
			// aapt resource value: 0x7f060192
			public const int RelativeLayout04 = 2131100050;
			
			// aapt resource value: 0x7f060193
			public const int RelativeLayout05 = 2131100051;
			
			// aapt resource value: 0x7f060194
			public const int RelativeLayout06 = 2131100052;
			
			// aapt resource value: 0x7f060195
			public const int RelativeLayout07 = 2131100053;
			
			// aapt resource value: 0x7f060196
			public const int rlAttachment = 2131100054;
			
			// aapt resource value: 0x7f060197
			public const int rlbar = 2131100055;
			
			// aapt resource value: 0x7f060198
			public const int rlBaseInfo = 2131100056;
			
			// aapt resource value: 0x7f060199
			public const int rlBodyCondition = 2131100057;
			
			// aapt resource value: 0x7f06019a
			public const int rlClinic = 2131100058;
			
			// aapt resource value: 0x7f06019b
			public const int rlCustomerCtrl = 2131100059;
			
			// aapt resource value: 0x7f06019c
			public const int rlDate = 2131100060;
			
			// aapt resource value: 0x7f06019d
			public const int rlDepartment = 2131100061;
			
			// aapt resource value: 0x7f06019e
			public const int rlFreePhone = 2131100062;
			
			// aapt resource value: 0x7f06019f
			public const int rlHeaderLeft = 2131100063;
			
			// aapt resource value: 0x7f0601a0
			public const int rlHospital = 2131100064;
			
			// aapt resource value: 0x7f0601a1
			public const int rlImage = 2131100065;
			
			// aapt resource value: 0x7f0601a2
			public const int rlJieZhenDan = 2131100066;
			
			// aapt resource value: 0x7f0601a3
			public const int rlMicro_Site = 2131100067;
			
			// aapt resource value: 0x7f0601a4
			public const int rlMobile = 2131100068;
			
			// aapt resource value: 0x7f0601a5
			public const int RlPatientExtensionBQ = 2131100069;
			
			// aapt resource value: 0x7f0601a6
			public const int RlPatientExtensionCf = 2131100070;
			
			// aapt resource value: 0x7f0601a7
			public const int RlPatientExtensionHx = 2131100071;
			
			// aapt resource value: 0x7f0601a8
			public const int RlPatientExtensionMC = 2131100072;
			
			// aapt resource value: 0x7f0601a9
			public const int RlPatientExtensionZL = 2131100073;
			
			// aapt resource value: 0x7f0601aa
			public const int rlPosition = 2131100074;
			
			// aapt resource value: 0x7f0601ab
			public const int rlRemind = 2131100075;
			
			// aapt resource value: 0x7f0601ac
			public const int rlResize = 2131100076;
			
			// aapt resource value: 0x7f0601ad
			public const int rlShare_App = 2131100077;
			
			// aapt resource value: 0x7f0601ae
			public const int rlTags = 2131100078;
			
			// aapt resource value: 0x7f0601af
			public const int rlTongShi = 2131100079;
			
			// aapt resource value: 0x7f0601b0
			public const int rlTuiYao = 2131100080;
			
			// aapt resource value: 0x7f0601b1
			public const int rlVersion = 2131100081;
			
			// aapt resource value: 0x7f0601b2
			public const int rlWechat = 2131100082;
			
			// aapt resource value: 0x7f0601b3
			public const int schedule_container = 2131100083;
			
			// aapt resource value: 0x7f0601b4
			public const int scrollView = 2131100084;
			
			// aapt resource value: 0x7f0601b5
			public const int scrSearchBox = 2131100085;
			
			// aapt resource value: 0x7f0601b6
			public const int searchBox = 2131100086;
			
			// aapt resource value: 0x7f0601b7
			public const int searchEmpty = 2131100087;
			
			// aapt resource value: 0x7f0601b8
			public const int send_button = 2131100088;
			
			// aapt resource value: 0x7f0601b9
			public const int share = 2131100089;
			
			// aapt resource value: 0x7f0601ba
			public const int sliderSearchBar = 2131100090;
			
			// aapt resource value: 0x7f0601bb
			public const int tabContact = 2131100091;
			
			// aapt resource value: 0x7f0601bc
			public const int tabDiscovery = 2131100092;
			
			// aapt resource value: 0x7f0601bd
			public const int tabRecords = 2131100093;
			
			// aapt resource value: 0x7f0601be
			public const int tabSettings = 2131100094;
			
			// aapt resource value: 0x7f0601bf
			public const int tbxBrief = 2131100095;
			
			// aapt resource value: 0x7f0601c0
			public const int tbxPhone = 2131100096;
			
			// aapt resource value: 0x7f0601c1
			public const int tbxTitle = 2131100097;
			
			// aapt resource value: 0x7f0601c2
			public const int textbadge1 = 2131100098;
			
			// aapt resource value: 0x7f0601c3
			public const int textbadge2 = 2131100099;
			
			// aapt resource value: 0x7f0601c4
			public const int textbadge3 = 2131100100;
			
			// aapt resource value: 0x7f0601c5
			public const int textbadge4 = 2131100101;
			
			// aapt resource value: 0x7f0601c6
			public const int textbadge5 = 2131100102;
			
			// aapt resource value: 0x7f0601c7
			public const int textbadge6 = 2131100103;
			
			// aapt resource value: 0x7f0601c8
			public const int textbadge7 = 2131100104;
			
			// aapt resource value: 0x7f0601c9
			public const int textstyle1 = 2131100105;
			
			// aapt resource value: 0x7f0601ca
			public const int textstyle2 = 2131100106;
			
			// aapt resource value: 0x7f0601cb
			public const int textstyle3 = 2131100107;
			
			// aapt resource value: 0x7f0601cc
			public const int textstyle4 = 2131100108;
			
			// aapt resource value: 0x7f0601cd
			public const int textstyle5 = 2131100109;
			
			// aapt resource value: 0x7f0601ce
			public const int textstyle6 = 2131100110;
			
			// aapt resource value: 0x7f0601cf
			public const int textstyle7 = 2131100111;
			
			// aapt resource value: 0x7f0601d0
			public const int TextView01 = 2131100112;
			
			// aapt resource value: 0x7f0601d1
			public const int TextView02 = 2131100113;
			
			// aapt resource value: 0x7f0601d2
			public const int TextView03 = 2131100114;
			
			// aapt resource value: 0x7f0601d3
			public const int TextView04 = 2131100115;
			
			// aapt resource value: 0x7f0601d4
			public const int TextView05 = 2131100116;
			
			// aapt resource value: 0x7f0601d5
			public const int TextView06 = 2131100117;
			
			// aapt resource value: 0x7f0601d6
			public const int TextView07 = 2131100118;
			
			// aapt resource value: 0x7f0601d7
			public const int tietName = 2131100119;
			
			// aapt resource value: 0x7f0601d8
			public const int TimeLayout = 2131100120;
			
			// aapt resource value: 0x7f0601d9
			public const int TimeTextView = 2131100121;
			
			// aapt resource value: 0x7f0601da
			public const int title = 2131100122;
			
			// aapt resource value: 0x7f0601db
			public const int title_bar = 2131100123;
			
			// aapt resource value: 0x7f0601dc
			public const int titleBar = 2131100124;
			
			// aapt resource value: 0x7f0601dd
			public const int titlebar = 2131100125;
			
			// aapt resource value: 0x7f0601de
			public const int togClock = 2131100126;
			
			// aapt resource value: 0x7f0601df
			public const int trendFilterBtn = 2131100127;
			
			// aapt resource value: 0x7f0601e0
			public const int tv_top_title = 2131100128;
			
			// aapt resource value: 0x7f0601e1
			public const int tv_topic = 2131100129;
			
			// aapt resource value: 0x7f0601e2
			public const int tvDay = 2131100130;
			
			// aapt resource value: 0x7f0601e3
			public const int tvDep = 2131100131;
			
			// aapt resource value: 0x7f0601e4
			public const int tvFri = 2131100132;
			
			// aapt resource value: 0x7f0601e5
			public const int tvGender = 2131100133;
			
			// aapt resource value: 0x7f0601e6
			public const int TvGender = 2131100134;
			
			// aapt resource value: 0x7f0601e7
			public const int tvHospitalName = 2131100135;
			
			// aapt resource value: 0x7f0601e8
			public const int tvMon = 2131100136;
			
			// aapt resource value: 0x7f0601e9
			public const int TvName = 2131100137;
			
			// aapt resource value: 0x7f0601ea
			public const int tvNew = 2131100138;
			
			// aapt resource value: 0x7f0601eb
			public const int tvNewMag = 2131100139;
			
			// aapt resource value: 0x7f0601ec
			public const int tvPContact = 2131100140;
			
			// aapt resource value: 0x7f0601ed
			public const int tvPName = 2131100141;
			
			// aapt resource value: 0x7f0601ee
			public const int tvPName2 = 2131100142;
			
			// aapt resource value: 0x7f0601ef
			public const int tvRealName = 2131100143;
			
			// aapt resource value: 0x7f0601f0
			public const int tvSat = 2131100144;
			
			// aapt resource value: 0x7f0601f1
			public const int tvSelToday = 2131100145;
			
			// aapt resource value: 0x7f0601f2
			public const int tvSun = 2131100146;
			
			// aapt resource value: 0x7f0601f3
			public const int tvTags = 2131100147;
			
			// aapt resource value: 0x7f0601f4
			public const int tvTagText = 2131100148;
			
			// aapt resource value: 0x7f0601f5
			public const int TvTel = 2131100149;
			
			// aapt resource value: 0x7f0601f6
			public const int tvText = 2131100150;
			
			// aapt resource value: 0x7f0601f7
			public const int tvThu = 2131100151;
			
			// aapt resource value: 0x7f0601f8
			public const int tvTime = 2131100152;
			
			// aapt resource value: 0x7f0601f9
			public const int tvTimePart = 2131100153;
			
			// aapt resource value: 0x7f0601fa
			public const int tvTips = 2131100154;
			
			// aapt resource value: 0x7f0601fb
			public const int tvTopBadge1 = 2131100155;
			
			// aapt resource value: 0x7f0601fc
			public const int tvTopBadge2 = 2131100156;
			
			// aapt resource value: 0x7f0601fd
			public const int tvTopBadge3 = 2131100157;
			
			// aapt resource value: 0x7f0601fe
			public const int tvTopBadge4 = 2131100158;
			
			// aapt resource value: 0x7f0601ff
			public const int tvTopBadge5 = 2131100159;
			
			// aapt resource value: 0x7f060200
			public const int tvTopBadge6 = 2131100160;
			
			// aapt resource value: 0x7f060201
			public const int tvTopBadge7 = 2131100161;
			
			// aapt resource value: 0x7f060202
			public const int tvTus = 2131100162;
			
			// aapt resource value: 0x7f060203
			public const int tvVersions = 2131100163;
			
			// aapt resource value: 0x7f060204
			public const int tvWed = 2131100164;
			
			// aapt resource value: 0x7f060205
			public const int tvWeekDay = 2131100165;
			
			// aapt resource value: 0x7f060206
			public const int txt_name = 2131100166;
			
			// aapt resource value: 0x7f060207
			public const int txt_reply = 2131100167;
			
			// aapt resource value: 0x7f060208
			public const int txtAttachmentDate = 2131100168;
			
			// aapt resource value: 0x7f060209
			public const int txtAttachmentDescription = 2131100169;
			
			// aapt resource value: 0x7f06020a
			public const int vp = 2131100170;
			
			// aapt resource value: 0x7f06020b
			public const int webView = 2131100171;
			
			// aapt resource value: 0x7f06020c
			public const int wvContent = 2131100172;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AddPatient = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int AttachmentImage = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int CallVisitDetails = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int CallVisitDialog = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int CallVisitItem = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int CallVisitLayout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Certification = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int CertificationSuccess = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int ChatFromAppItem = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int ChatFromImageItem = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ChatFromTextItem = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int ChatToAppItem = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int ChatToImageItem = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int ChatToTextItem = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int ClinicPlus = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int ClinicVisitSetting = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int ClinicVisitSettingItem = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int ContactItem = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int content_frame = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int DateSelectItem = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int Departments = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int DepartmentsItem = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int DepartmentsItem2 = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int Discovery = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int DoctorInfo = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int DoctorItem = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int DoctorSelect = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int DoctorSelectItem = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int FastReply_Popup_Menu = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int FastReplyAdd = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int FastReplyItem = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int FastReplys = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int FreePhone = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int Guide = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int Guide1 = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int Guide2 = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int GuideRecordDetails = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int Home = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int Image = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int ImageChats = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int ImageSelectConfirm = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int ListFooter = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int ListHeader = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int loading = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int loadingimage = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int loadingprogress = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int Login = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int menu_frame = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int MicroSite = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int NewFriends = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int NewFriendsItem = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int NowCompositeService = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int NowRecords = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int OpenCourse = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int PatientAttachment = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int PatientAttachmentItem = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int PatientDetails = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int PatientInfo_Popup_Menu = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int PatientItem = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int Patients = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int PatientTagItem = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int PatientTags = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int PatientTempDetails = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int PaymentItem = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int Payments = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int PopupWindow_layout = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int ptrsharp_header = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int Pushs = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int Pushs1 = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int PushsItem = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int RecordDetails = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int RecordItem = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int ReferralConfirm = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int ReferralPatient = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int Register1 = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int Register2 = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int Register3 = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int ScheduleCallVisitItem = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int ScheduleSection = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int SearchDoctors = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int SearchDoctorsResult = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int SearchDoctorsResultItem = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int SearchHospital = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int SearchList = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int SearchListTitle = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int Section = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int SectionIndicator = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int SelectPicture_Popup_Menu = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int Settings = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int Share_Popup_Menu = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int Share_Wechat_Popup_Menu = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int ShareApp = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int slidingmenumain = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int TabIndicator = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int TagItem = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int Tags = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int TelePhone = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int TelePhoneLayout = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int TelePhoneViewPager = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int Trend = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int umeng_common_download_notification = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int umeng_update_dialog = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int UserControl_SearchEditText = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int UserControl_TitleBar = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int UserControl_ToolBar = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int VedioItem = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int Web = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int WechatItem = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int Wechats = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int AddPatientActivity = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int AddPictureLayout = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int CommonListView = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int CommonSectionHeader = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int ContactsItem = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int ContactsSection = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int conversation_doctor_image_item = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int conversation_doctor_item = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int conversation_doctor_text_item = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int conversation_patient_image_item = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int conversation_patient_item = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int conversation_patient_text_item = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int CustomMyDoctorSearchEditText = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int CustomMyDoctorTitleBar = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int CustomMyDoctorToolBar = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int DepartmentsView = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int Doctor_List_Item = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int DoctorDetails = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int DoctorsActivity = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int FastReplysView = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int fragment_settings = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int GuideRecordDetailsLayout = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int HomeFragment = 2130903171;
			
			// aapt resource value: 0x7f030084
			public const int Hospital_List_Item = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int ImageChatsActivity = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int ImageConfirm = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int layout_contact = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int layout_viewpager = 2130903176;
			
			// aapt resource value: 0x7f030089
			public const int listview_item_one_line = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int listview_item_section = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int listview_item_two_lines = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int ListWeekView = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int MigrateConfirm = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int MyPatientTagsLayout = 2130903182;
			
			// aapt resource value: 0x7f03008f
			public const int NowRecordItem = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int NowRecordsFragment = 2130903184;
			
			// aapt resource value: 0x7f030091
			public const int OpenCourseFragment = 2130903185;
			
			// aapt resource value: 0x7f030092
			public const int OpenCourseItem = 2130903186;
			
			// aapt resource value: 0x7f030093
			public const int PatientDetailsActivity = 2130903187;
			
			// aapt resource value: 0x7f030094
			public const int PatientInfoLayout = 2130903188;
			
			// aapt resource value: 0x7f030095
			public const int PatientsFragment = 2130903189;
			
			// aapt resource value: 0x7f030096
			public const int PatientTagsListItem = 2130903190;
			
			// aapt resource value: 0x7f030097
			public const int patienttempdetails = 2130903191;
			
			// aapt resource value: 0x7f030098
			public const int Popup_Console = 2130903192;
			
			// aapt resource value: 0x7f030099
			public const int PopupWindow_Avatar = 2130903193;
			
			// aapt resource value: 0x7f03009a
			public const int RecordDetailsLayout = 2130903194;
			
			// aapt resource value: 0x7f03009b
			public const int RecordDetailsLeftApp = 2130903195;
			
			// aapt resource value: 0x7f03009c
			public const int RecordDetailsLeftImage = 2130903196;
			
			// aapt resource value: 0x7f03009d
			public const int RecordDetailsLeftText = 2130903197;
			
			// aapt resource value: 0x7f03009e
			public const int RecordDetailsRightApp = 2130903198;
			
			// aapt resource value: 0x7f03009f
			public const int RecordDetailsRightImage = 2130903199;
			
			// aapt resource value: 0x7f0300a0
			public const int RecordDetailsRightText = 2130903200;
			
			// aapt resource value: 0x7f0300a1
			public const int register1 = 2130903201;
			
			// aapt resource value: 0x7f0300a2
			public const int Reply_List_Item = 2130903202;
			
			// aapt resource value: 0x7f0300a3
			public const int ScheduleListItemView = 2130903203;
			
			// aapt resource value: 0x7f0300a4
			public const int ScheduleView = 2130903204;
			
			// aapt resource value: 0x7f0300a5
			public const int SearchDoctorsView = 2130903205;
			
			// aapt resource value: 0x7f0300a6
			public const int SearchHospitalsView = 2130903206;
			
			// aapt resource value: 0x7f0300a7
			public const int share_popup = 2130903207;
			
			// aapt resource value: 0x7f0300a8
			public const int TagItemView = 2130903208;
			
			// aapt resource value: 0x7f0300a9
			public const int tags = 2130903209;
			
			// aapt resource value: 0x7f0300aa
			public const int ViewPager = 2130903210;
			
			// aapt resource value: 0x7f0300ab
			public const int WebSite = 2130903211;
			
			// aapt resource value: 0x7f0300ac
			public const int WebViewLayout = 2130903212;
			
			// aapt resource value: 0x7f0300ad
			public const int wechats_share = 2130903213;
			
			// aapt resource value: 0x7f0300ae
			public const int WechatsItem = 2130903214;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050001
			public const int ApplicationName = 2131034113;
			
			// aapt resource value: 0x7f050004
			public const int BackgroundService = 2131034116;
			
			// aapt resource value: 0x7f050000
			public const int Hello = 2131034112;
			
			// aapt resource value: 0x7f050003
			public const int PackageName = 2131034115;
			
			// aapt resource value: 0x7f05001f
			public const int UMAppUpdate = 2131034143;
			
			// aapt resource value: 0x7f050017
			public const int UMBreak_Network = 2131034135;
			
			// aapt resource value: 0x7f050023
			public const int UMDialog_InstallAPK = 2131034147;
			
			// aapt resource value: 0x7f05001d
			public const int UMGprsCondition = 2131034141;
			
			// aapt resource value: 0x7f050021
			public const int UMIgnore = 2131034145;
			
			// aapt resource value: 0x7f050019
			public const int UMNewVersion = 2131034137;
			
			// aapt resource value: 0x7f050020
			public const int UMNotNow = 2131034144;
			
			// aapt resource value: 0x7f05001c
			public const int UMTargetSize = 2131034140;
			
			// aapt resource value: 0x7f050022
			public const int UMToast_IsUpdating = 2131034146;
			
			// aapt resource value: 0x7f050024
			public const int UMUpdateCheck = 2131034148;
			
			// aapt resource value: 0x7f05001a
			public const int UMUpdateContent = 2131034138;
			
			// aapt resource value: 0x7f05001e
			public const int UMUpdateNow = 2131034142;
			
			// aapt resource value: 0x7f05001b
			public const int UMUpdateSize = 2131034139;
			
			// aapt resource value: 0x7f050018
			public const int UMUpdateTitle = 2131034136;
			
			// aapt resource value: 0x7f050002
			public const int library_name = 2131034114;
			
			// aapt resource value: 0x7f050005
			public const int ptrsharp_pull_to_refresh = 2131034117;
			
			// aapt resource value: 0x7f050007
			public const int ptrsharp_refreshing = 2131034119;
			
			// aapt resource value: 0x7f050006
			public const int ptrsharp_release_to_refresh = 2131034118;
			
			// aapt resource value: 0x7f05000c
			public const int umeng_common_action_cancel = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int umeng_common_action_continue = 2131034123;
			
			// aapt resource value: 0x7f050008
			public const int umeng_common_action_info_exist = 2131034120;
			
			// aapt resource value: 0x7f05000a
			public const int umeng_common_action_pause = 2131034122;
			
			// aapt resource value: 0x7f050012
			public const int umeng_common_download_failed = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int umeng_common_download_finish = 2131034131;
			
			// aapt resource value: 0x7f05000d
			public const int umeng_common_download_notification_prefix = 2131034125;
			
			// aapt resource value: 0x7f050016
			public const int umeng_common_icon = 2131034134;
			
			// aapt resource value: 0x7f050009
			public const int umeng_common_info_interrupt = 2131034121;
			
			// aapt resource value: 0x7f050011
			public const int umeng_common_network_break_alert = 2131034129;
			
			// aapt resource value: 0x7f050014
			public const int umeng_common_patch_finish = 2131034132;
			
			// aapt resource value: 0x7f05000e
			public const int umeng_common_pause_notification_prefix = 2131034126;
			
			// aapt resource value: 0x7f050015
			public const int umeng_common_silent_download_finish = 2131034133;
			
			// aapt resource value: 0x7f05000f
			public const int umeng_common_start_download_notification = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int umeng_common_start_patch_notification = 2131034128;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f090020
			public const int BadgeSytle = 2131296288;
			
			// aapt resource value: 0x7f090038
			public const int Button5Style = 2131296312;
			
			// aapt resource value: 0x7f090034
			public const int ButtonBlueStyle = 2131296308;
			
			// aapt resource value: 0x7f090036
			public const int ButtonGreenStyle = 2131296310;
			
			// aapt resource value: 0x7f090035
			public const int ButtonRedStyle = 2131296309;
			
			// aapt resource value: 0x7f090037
			public const int ButtonTransparentRoundStyle = 2131296311;
			
			// aapt resource value: 0x7f090023
			public const int ChattingUIAvatarFrom = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int ChattingUIAvatarTo = 2131296292;
			
			// aapt resource value: 0x7f090022
			public const int ChattingUIContent = 2131296290;
			
			// aapt resource value: 0x7f090025
			public const int ChattingUISystem = 2131296293;
			
			// aapt resource value: 0x7f090021
			public const int ChattingUIText = 2131296289;
			
			// aapt resource value: 0x7f09001f
			public const int ConversationStyle = 2131296287;
			
			// aapt resource value: 0x7f090003
			public const int Dialog_Translucent = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int Dialog_Translucent_Animation = 2131296260;
			
			// aapt resource value: 0x7f090039
			public const int EditTextStyle = 2131296313;
			
			// aapt resource value: 0x7f090027
			public const int FirstItemStyle = 2131296295;
			
			// aapt resource value: 0x7f090032
			public const int FormEditTextStyle = 2131296306;
			
			// aapt resource value: 0x7f090030
			public const int FormLabelStyle = 2131296304;
			
			// aapt resource value: 0x7f09002e
			public const int FormOneItemStyle = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int FormSingleItemStyle = 2131296303;
			
			// aapt resource value: 0x7f090031
			public const int FormTextStyle = 2131296305;
			
			// aapt resource value: 0x7f090001
			public const int HoloProgressMedium = 2131296257;
			
			// aapt resource value: 0x7f09001b
			public const int ListItemContentStyle = 2131296283;
			
			// aapt resource value: 0x7f09001a
			public const int ListItemIconStyle = 2131296282;
			
			// aapt resource value: 0x7f090018
			public const int ListItemStyle = 2131296280;
			
			// aapt resource value: 0x7f09001e
			public const int ListItemSubTitleStyle = 2131296286;
			
			// aapt resource value: 0x7f09001c
			public const int ListItemTitleStyle = 2131296284;
			
			// aapt resource value: 0x7f090019
			public const int ListItemWhiteStyle = 2131296281;
			
			// aapt resource value: 0x7f090017
			public const int ListStyle = 2131296279;
			
			// aapt resource value: 0x7f090033
			public const int LoginButtonStyle = 2131296307;
			
			// aapt resource value: 0x7f090026
			public const int LoginItemStyle = 2131296294;
			
			// aapt resource value: 0x7f090007
			public const int LoginPanelStyle = 2131296263;
			
			// aapt resource value: 0x7f090002
			public const int MyDialog = 2131296258;
			
			// aapt resource value: 0x7f090008
			public const int PanelStyle = 2131296264;
			
			// aapt resource value: 0x7f090028
			public const int PreferenceFirstItemStyle = 2131296296;
			
			// aapt resource value: 0x7f09002c
			public const int PreferenceLabelStyle = 2131296300;
			
			// aapt resource value: 0x7f09002a
			public const int PreferenceLastItemStyle = 2131296298;
			
			// aapt resource value: 0x7f090029
			public const int PreferenceOneItemStyle = 2131296297;
			
			// aapt resource value: 0x7f09002b
			public const int PreferenceSingleItemStyle = 2131296299;
			
			// aapt resource value: 0x7f09002d
			public const int PreferenceTextStyle = 2131296301;
			
			// aapt resource value: 0x7f090006
			public const int ProgressBarStyle = 2131296262;
			
			// aapt resource value: 0x7f090016
			public const int TabBarButtonStyle = 2131296278;
			
			// aapt resource value: 0x7f090015
			public const int TabBarEditTextStyle = 2131296277;
			
			// aapt resource value: 0x7f090000
			public const int Theme_Splash = 2131296256;
			
			// aapt resource value: 0x7f09000c
			public const int TitleBackBlackButtonStyle = 2131296268;
			
			// aapt resource value: 0x7f09000b
			public const int TitleBackButtonStyle = 2131296267;
			
			// aapt resource value: 0x7f09000d
			public const int TitleBackTextStyle = 2131296269;
			
			// aapt resource value: 0x7f090009
			public const int TitleBarStyle = 2131296265;
			
			// aapt resource value: 0x7f09000f
			public const int TitleRightButtonStyle = 2131296271;
			
			// aapt resource value: 0x7f09000a
			public const int TitleStyle = 2131296266;
			
			// aapt resource value: 0x7f09001d
			public const int ToastTextViewStyle = 2131296285;
			
			// aapt resource value: 0x7f090005
			public const int ToggleStyle = 2131296261;
			
			// aapt resource value: 0x7f090012
			public const int ToolBarEditTextStyle = 2131296274;

			// aapt resource value: 0x7f090013
			public const int ToolBarLeftButtonStyle = 2131296275;

			// aapt resource value: 0x7f090011
			public const int ToolBarLeftPanelStyle = 2131296273;

			// aapt resource value: 0x7f090014
			public const int ToolBarRightButtonStyle = 2131296276;

			// aapt resource value: 0x7f090010
			public const int ToolBarStyle = 2131296272;

			// aapt resource value: 0x7f09000e
			public const int TopTitleRightButtonStyle = 2131296270;

			// aapt resource value: 0x7f09003a
			public const int ListenToSpeakDialog = 2131296314;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			/// <summary>
			///  Attributes that can be used with a CircleImageView.
			/// <para>
			///  Attributes:
			/// </para><para>
			///  border_color
			///  border_width
			/// </para>
			/// </summary>
			// aapt resource value: { 0x7f01002e, 0x7f01002f }
			public static int[] CircleImageView = new int[] {
					2130772014,
					2130772015};
			
			// aapt resource value: 1
			public const int CircleImageView_border_color = 1;
			
			// aapt resource value: 0
			public const int CircleImageView_border_width = 0;
			
			/// <summary>
			///  Attributes that can be used with a ProgressWheel.
			/// <para>
			///  Attributes:
			/// </para><para>
			///  ahBarWidth
			///  ahBarLength
			///  ahText
			///  ahTextColor
			///  ahTextSize
			///  ahBarColor
			///  ahRimColor
			///  ahRimWidth
			///  ahSpinSpeed
			///  ahDelayMillis
			///  ahCircleColor
			///  ahRadius
			/// </para>
			/// </summary>
			// aapt resource value: { 0x7f01000e, 0x7f01000f, 0x7f010010, 0x7f010011, 0x7f010012, 0x7f010013, 0x7f010014, 0x7f010015, 0x7f010016, 0x7f010017, 0x7f010018, 0x7f010019 }
			public static int[] ProgressWheel = new int[] {
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993};
			
			// aapt resource value: 3
			public const int ProgressWheel_ahBarColor = 3;
			
			// aapt resource value: 11
			public const int ProgressWheel_ahBarLength = 11;
			
			// aapt resource value: 10
			public const int ProgressWheel_ahBarWidth = 10;
			
			// aapt resource value: 8
			public const int ProgressWheel_ahCircleColor = 8;
			
			// aapt resource value: 7
			public const int ProgressWheel_ahDelayMillis = 7;
			
			// aapt resource value: 9
			public const int ProgressWheel_ahRadius = 9;
			
			// aapt resource value: 4
			public const int ProgressWheel_ahRimColor = 4;
			
			// aapt resource value: 5
			public const int ProgressWheel_ahRimWidth = 5;
			
			// aapt resource value: 6
			public const int ProgressWheel_ahSpinSpeed = 6;
			
			// aapt resource value: 0
			public const int ProgressWheel_ahText = 0;
			
			// aapt resource value: 1
			public const int ProgressWheel_ahTextColor = 1;
			
			// aapt resource value: 2
			public const int ProgressWheel_ahTextSize = 2;
			
			// aapt resource value: { 0x7f010021, 0x7f010022, 0x7f010023, 0x7f010024, 0x7f010025, 0x7f010026, 0x7f010027, 0x7f010028, 0x7f010029, 0x7f01002a, 0x7f01002b, 0x7f01002c, 0x7f01002d }
			public static int[] PullToRefresharpWrapper = new int[] {
					2130772001,
					2130772002,
					2130772003,
					2130772004,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013};
			
			// aapt resource value: 1
			public const int PullToRefresharpWrapper_contentViewId = 1;
			
			// aapt resource value: 12
			public const int PullToRefresharpWrapper_fastScrollThumbWidth = 12;
			
			// aapt resource value: 10
			public const int PullToRefresharpWrapper_headerIconDrawable = 10;
			
			// aapt resource value: 0
			public const int PullToRefresharpWrapper_headerId = 0;
			
			// aapt resource value: 9
			public const int PullToRefresharpWrapper_headerTextColor = 9;
			
			// aapt resource value: 8
			public const int PullToRefresharpWrapper_ptrHeaderBackground = 8;
			
			// aapt resource value: 2
			public const int PullToRefresharpWrapper_pullDownProgressIndicatorId = 2;
			
			// aapt resource value: 4
			public const int PullToRefresharpWrapper_pullDownTension = 4;
			
			// aapt resource value: 11
			public const int PullToRefresharpWrapper_pullEnabled = 11;
			
			// aapt resource value: 5
			public const int PullToRefresharpWrapper_pullToRefreshText = 5;
			
			// aapt resource value: 7
			public const int PullToRefresharpWrapper_refreshingText = 7;
			
			// aapt resource value: 6
			public const int PullToRefresharpWrapper_releaseToRefreshText = 6;
			
			// aapt resource value: 3
			public const int PullToRefresharpWrapper_snapbackDuration = 3;
			
			// aapt resource value: { 0x7f010031 }
			public static int[] SearchEditText = new int[] {
					2130772017};
			
			// aapt resource value: 0
			public const int SearchEditText_hint = 0;

            // aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002, 0x7f010003, 0x7f010004, 0x7f010005, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a, 0x7f01000b, 0x7f01000c, 0x7f01000d }
            public static int[] SlidingMenu = new int[] {
                    2130771968,
                    2130771969,
                    2130771970,
                    2130771971,
                    2130771972,
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979,
                    2130771980,
                    2130771981};
			
			// aapt resource value: 3
			public const int SlidingMenu_behindOffset = 3;
			
			// aapt resource value: 5
			public const int SlidingMenu_behindScrollScale = 5;
			
			// aapt resource value: 4
			public const int SlidingMenu_behindWidth = 4;
			
			// aapt resource value: 11
			public const int SlidingMenu_fadeDegree = 11;
			
			// aapt resource value: 10
			public const int SlidingMenu_fadeEnabled = 10;
			
			// aapt resource value: 0
			public const int SlidingMenu_mode = 0;
			
			// aapt resource value: 13
			public const int SlidingMenu_selectorDrawable = 13;
			
			// aapt resource value: 12
			public const int SlidingMenu_selectorEnabled = 12;
			
			// aapt resource value: 8
			public const int SlidingMenu_shadowDrawable = 8;
			
			// aapt resource value: 9
			public const int SlidingMenu_shadowWidth = 9;
			
			// aapt resource value: 6
			public const int SlidingMenu_touchModeAbove = 6;
			
			// aapt resource value: 7
			public const int SlidingMenu_touchModeBehind = 7;
			
			// aapt resource value: 1
			public const int SlidingMenu_viewAbove = 1;
			
			// aapt resource value: 2
			public const int SlidingMenu_viewBehind = 2;
			
			// aapt resource value: { 0x7f01001a }
			public static int[] TitleBar = new int[] {
					2130771994};
			
			// aapt resource value: 0
			public const int TitleBar_titleText = 0;
			
			// aapt resource value: { 0x7f010030 }
			public static int[] ToastTextView = new int[] {
					2130772016};
			
			// aapt resource value: 0
			public const int ToastTextView_background_color = 0;
			
			// aapt resource value: { 0x7f01001b, 0x7f01001c, 0x7f01001d, 0x7f01001e, 0x7f01001f, 0x7f010020 }
			public static int[] ToolBar = new int[] {
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000};
			
			// aapt resource value: 5
			public const int ToolBar_centreEditTextDrawableLeft = 5;
			
			// aapt resource value: 4
			public const int ToolBar_centreEditTextHint = 4;
			
			// aapt resource value: 0
			public const int ToolBar_leftButtonText = 0;
			
			// aapt resource value: 2
			public const int ToolBar_leftButtonVisible = 2;
			
			// aapt resource value: 1
			public const int ToolBar_rightButtonText = 1;
			
			// aapt resource value: 3
			public const int ToolBar_rightButtonVisible = 3;
			
			static Styleable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
