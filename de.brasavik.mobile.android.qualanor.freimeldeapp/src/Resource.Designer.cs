#pragma warning disable 1591

namespace de.brasavik.mobile.android.qualanor.freimeldeapp {
	
	
	/// <summary>
	/// Class containing all references to resources in your project.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::de.brasavik.mobile.android.common.Resource.Attribute.font = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.font;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontProviderAuthority = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderAuthority;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontProviderCerts = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderCerts;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontProviderFetchStrategy = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderFetchStrategy;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontProviderFetchTimeout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderFetchTimeout;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontProviderPackage = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderPackage;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontProviderQuery = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderQuery;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontStyle = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontStyle;
			global::de.brasavik.mobile.android.common.Resource.Attribute.fontWeight = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontWeight;
			global::de.brasavik.mobile.android.common.Resource.Boolean.abc_action_bar_embed_tabs = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Boolean.abc_action_bar_embed_tabs;
			global::de.brasavik.mobile.android.common.Resource.Color.notification_action_color_filter = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.notification_action_color_filter;
			global::de.brasavik.mobile.android.common.Resource.Color.notification_icon_bg_color = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.notification_icon_bg_color;
			global::de.brasavik.mobile.android.common.Resource.Color.notification_material_background_media_default_color = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.notification_material_background_media_default_color;
			global::de.brasavik.mobile.android.common.Resource.Color.primary_text_default_material_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.primary_text_default_material_dark;
			global::de.brasavik.mobile.android.common.Resource.Color.ripple_material_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.ripple_material_light;
			global::de.brasavik.mobile.android.common.Resource.Color.secondary_text_default_material_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.secondary_text_default_material_dark;
			global::de.brasavik.mobile.android.common.Resource.Color.secondary_text_default_material_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.secondary_text_default_material_light;
			global::de.brasavik.mobile.android.common.Resource.Dimension.compat_button_inset_horizontal_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_inset_horizontal_material;
			global::de.brasavik.mobile.android.common.Resource.Dimension.compat_button_inset_vertical_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_inset_vertical_material;
			global::de.brasavik.mobile.android.common.Resource.Dimension.compat_button_padding_horizontal_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_padding_horizontal_material;
			global::de.brasavik.mobile.android.common.Resource.Dimension.compat_button_padding_vertical_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_padding_vertical_material;
			global::de.brasavik.mobile.android.common.Resource.Dimension.compat_control_corner_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_control_corner_material;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_action_icon_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_action_icon_size;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_action_text_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_action_text_size;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_big_circle_margin = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_big_circle_margin;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_content_margin_start = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_content_margin_start;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_large_icon_height = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_large_icon_height;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_large_icon_width = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_large_icon_width;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_main_column_padding_top = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_main_column_padding_top;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_media_narrow_margin = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_media_narrow_margin;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_right_icon_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_right_icon_size;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_right_side_padding_top = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_right_side_padding_top;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_small_icon_background_padding = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_small_icon_background_padding;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_small_icon_size_as_large = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_small_icon_size_as_large;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_subtext_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_subtext_size;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_top_pad = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_top_pad;
			global::de.brasavik.mobile.android.common.Resource.Dimension.notification_top_pad_large_text = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_top_pad_large_text;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_action_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_action_background;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_bg_low = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_low;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_bg_low_normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_low_normal;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_bg_low_pressed = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_low_pressed;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_bg_normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_normal;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_bg_normal_pressed = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_normal_pressed;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_icon_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_icon_background;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_template_icon_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_template_icon_bg;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_template_icon_low_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_template_icon_low_bg;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notification_tile_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_tile_bg;
			global::de.brasavik.mobile.android.common.Resource.Drawable.notify_panel_notification_icon_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notify_panel_notification_icon_bg;
			global::de.brasavik.mobile.android.common.Resource.Drawable.preview_finder = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.preview_finder;
			global::de.brasavik.mobile.android.common.Resource.Id.action0 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action0;
			global::de.brasavik.mobile.android.common.Resource.Id.action_container = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_container;
			global::de.brasavik.mobile.android.common.Resource.Id.action_divider = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_divider;
			global::de.brasavik.mobile.android.common.Resource.Id.action_image = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_image;
			global::de.brasavik.mobile.android.common.Resource.Id.action_text = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_text;
			global::de.brasavik.mobile.android.common.Resource.Id.actions = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actions;
			global::de.brasavik.mobile.android.common.Resource.Id.async = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.async;
			global::de.brasavik.mobile.android.common.Resource.Id.blocking = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.blocking;
			global::de.brasavik.mobile.android.common.Resource.Id.cancel_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.cancel_action;
			global::de.brasavik.mobile.android.common.Resource.Id.chronometer = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.chronometer;
			global::de.brasavik.mobile.android.common.Resource.Id.contentFrame = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.contentFrame;
			global::de.brasavik.mobile.android.common.Resource.Id.end_padder = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.end_padder;
			global::de.brasavik.mobile.android.common.Resource.Id.forever = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.forever;
			global::de.brasavik.mobile.android.common.Resource.Id.icon = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.icon;
			global::de.brasavik.mobile.android.common.Resource.Id.icon_group = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.icon_group;
			global::de.brasavik.mobile.android.common.Resource.Id.info = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.info;
			global::de.brasavik.mobile.android.common.Resource.Id.italic = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.italic;
			global::de.brasavik.mobile.android.common.Resource.Id.line1 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.line1;
			global::de.brasavik.mobile.android.common.Resource.Id.line3 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.line3;
			global::de.brasavik.mobile.android.common.Resource.Id.media_actions = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.media_actions;
			global::de.brasavik.mobile.android.common.Resource.Id.normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.normal;
			global::de.brasavik.mobile.android.common.Resource.Id.notification_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.notification_background;
			global::de.brasavik.mobile.android.common.Resource.Id.notification_main_column = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.notification_main_column;
			global::de.brasavik.mobile.android.common.Resource.Id.notification_main_column_container = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.notification_main_column_container;
			global::de.brasavik.mobile.android.common.Resource.Id.right_icon = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.right_icon;
			global::de.brasavik.mobile.android.common.Resource.Id.right_side = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.right_side;
			global::de.brasavik.mobile.android.common.Resource.Id.status_bar_latest_event_content = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.status_bar_latest_event_content;
			global::de.brasavik.mobile.android.common.Resource.Id.text = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.text;
			global::de.brasavik.mobile.android.common.Resource.Id.text2 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.text2;
			global::de.brasavik.mobile.android.common.Resource.Id.time = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.time;
			global::de.brasavik.mobile.android.common.Resource.Id.title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.title;
			global::de.brasavik.mobile.android.common.Resource.Integer.cancel_button_image_alpha = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Integer.cancel_button_image_alpha;
			global::de.brasavik.mobile.android.common.Resource.Integer.status_bar_notification_info_maxnum = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Integer.status_bar_notification_info_maxnum;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_action;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_action_tombstone = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_action_tombstone;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_media_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_media_action;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_media_cancel_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_media_cancel_action;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_big_media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_big_media_custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media_custom;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_big_media_narrow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media_narrow;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_big_media_narrow_custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media_narrow_custom;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_custom_big = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_custom_big;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_icon_group = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_icon_group;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_lines_media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_lines_media;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_media;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_media_custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_media_custom;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_part_chronometer = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_part_chronometer;
			global::de.brasavik.mobile.android.common.Resource.Layout.notification_template_part_time = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_part_time;
			global::de.brasavik.mobile.android.common.Resource.Layout.zxingscanneractivitylayout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.zxingscanneractivitylayout;
			global::de.brasavik.mobile.android.common.Resource.Layout.zxingscannerfragmentlayout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.zxingscannerfragmentlayout;
			global::de.brasavik.mobile.android.common.Resource.String.ApplicationName = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.String.ApplicationName;
			global::de.brasavik.mobile.android.common.Resource.String.Hello = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.String.Hello;
			global::de.brasavik.mobile.android.common.Resource.String.status_bar_notification_info_overflow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.String.status_bar_notification_info_overflow;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Info = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Info_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Info_Media;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Line2_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Line2_Media;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Media;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Time = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Time_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Time_Media;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::de.brasavik.mobile.android.common.Resource.Style.TextAppearance_Compat_Notification_Title_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Title_Media;
			global::de.brasavik.mobile.android.common.Resource.Style.Widget_Compat_NotificationActionContainer = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::de.brasavik.mobile.android.common.Resource.Style.Widget_Compat_NotificationActionText = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.Widget_Compat_NotificationActionText;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily_fontProviderAuthority = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily_fontProviderCerts = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderCerts;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily_fontProviderPackage = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderPackage;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamily_fontProviderQuery = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderQuery;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamilyFont = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamilyFont_font = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont_font;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamilyFont_fontStyle = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont_fontStyle;
			global::de.brasavik.mobile.android.common.Resource.Styleable.FontFamilyFont_fontWeight = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont_fontWeight;
			global::LegacyBar.Library.Resource.Attribute.background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.background;
			global::LegacyBar.Library.Resource.Attribute.background_item = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.background_item;
			global::LegacyBar.Library.Resource.Attribute.font = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.font;
			global::LegacyBar.Library.Resource.Attribute.fontProviderAuthority = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderAuthority;
			global::LegacyBar.Library.Resource.Attribute.fontProviderCerts = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderCerts;
			global::LegacyBar.Library.Resource.Attribute.fontProviderFetchStrategy = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderFetchStrategy;
			global::LegacyBar.Library.Resource.Attribute.fontProviderFetchTimeout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderFetchTimeout;
			global::LegacyBar.Library.Resource.Attribute.fontProviderPackage = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderPackage;
			global::LegacyBar.Library.Resource.Attribute.fontProviderQuery = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontProviderQuery;
			global::LegacyBar.Library.Resource.Attribute.fontStyle = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontStyle;
			global::LegacyBar.Library.Resource.Attribute.fontWeight = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.fontWeight;
			global::LegacyBar.Library.Resource.Attribute.is_bottom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.is_bottom;
			global::LegacyBar.Library.Resource.Attribute.light_icons = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.light_icons;
			global::LegacyBar.Library.Resource.Attribute.separator = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.separator;
			global::LegacyBar.Library.Resource.Attribute.theme = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.theme;
			global::LegacyBar.Library.Resource.Attribute.title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.title;
			global::LegacyBar.Library.Resource.Attribute.title_color = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Attribute.title_color;
			global::LegacyBar.Library.Resource.Boolean.abc_action_bar_embed_tabs = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Boolean.abc_action_bar_embed_tabs;
			global::LegacyBar.Library.Resource.Color.Red = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.Red;
			global::LegacyBar.Library.Resource.Color.actionbar_accentcolor_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_accentcolor_black;
			global::LegacyBar.Library.Resource.Color.actionbar_accentcolor_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_accentcolor_blue;
			global::LegacyBar.Library.Resource.Color.actionbar_accentcolor_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_accentcolor_darkgray;
			global::LegacyBar.Library.Resource.Color.actionbar_accentcolor_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_accentcolor_lightgray;
			global::LegacyBar.Library.Resource.Color.actionbar_background_end = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_end;
			global::LegacyBar.Library.Resource.Color.actionbar_background_end_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_end_alt;
			global::LegacyBar.Library.Resource.Color.actionbar_background_item_pressed_end = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_item_pressed_end;
			global::LegacyBar.Library.Resource.Color.actionbar_background_item_pressed_end_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_item_pressed_end_alt;
			global::LegacyBar.Library.Resource.Color.actionbar_background_item_pressed_start = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_item_pressed_start;
			global::LegacyBar.Library.Resource.Color.actionbar_background_item_pressed_start_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_item_pressed_start_alt;
			global::LegacyBar.Library.Resource.Color.actionbar_background_start = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_start;
			global::LegacyBar.Library.Resource.Color.actionbar_background_start_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_background_start_alt;
			global::LegacyBar.Library.Resource.Color.actionbar_maincolor_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_maincolor_black;
			global::LegacyBar.Library.Resource.Color.actionbar_maincolor_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_maincolor_blue;
			global::LegacyBar.Library.Resource.Color.actionbar_maincolor_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_maincolor_darkgray;
			global::LegacyBar.Library.Resource.Color.actionbar_maincolor_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_maincolor_lightgray;
			global::LegacyBar.Library.Resource.Color.actionbar_pressedcolor_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_pressedcolor_black;
			global::LegacyBar.Library.Resource.Color.actionbar_pressedcolor_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_pressedcolor_blue;
			global::LegacyBar.Library.Resource.Color.actionbar_pressedcolor_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_pressedcolor_darkgray;
			global::LegacyBar.Library.Resource.Color.actionbar_pressedcolor_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_pressedcolor_lightgray;
			global::LegacyBar.Library.Resource.Color.actionbar_separator = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_separator;
			global::LegacyBar.Library.Resource.Color.actionbar_separator_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_separator_alt;
			global::LegacyBar.Library.Resource.Color.actionbar_separator_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_separator_black;
			global::LegacyBar.Library.Resource.Color.actionbar_separator_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_separator_blue;
			global::LegacyBar.Library.Resource.Color.actionbar_separator_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_separator_darkgray;
			global::LegacyBar.Library.Resource.Color.actionbar_separator_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_separator_lightgray;
			global::LegacyBar.Library.Resource.Color.actionbar_title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_title;
			global::LegacyBar.Library.Resource.Color.actionbar_title_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_title_alt;
			global::LegacyBar.Library.Resource.Color.actionbar_title_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_title_black;
			global::LegacyBar.Library.Resource.Color.actionbar_title_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_title_blue;
			global::LegacyBar.Library.Resource.Color.actionbar_title_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_title_darkgray;
			global::LegacyBar.Library.Resource.Color.actionbar_title_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.actionbar_title_lightgray;
			global::LegacyBar.Library.Resource.Color.black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.black;
			global::LegacyBar.Library.Resource.Color.blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.blue;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_background_end = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_background_end;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_background_item_pressed_end = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_background_item_pressed_end;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_background_item_pressed_start = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_background_item_pressed_start;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_background_start = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_background_start;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_maincolor_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_maincolor_black;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_maincolor_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_maincolor_blue;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_maincolor_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_maincolor_darkgray;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_maincolor_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_maincolor_lightgray;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_pressedcolor_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_pressedcolor_black;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_pressedcolor_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_pressedcolor_blue;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_pressedcolor_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_pressedcolor_darkgray;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_pressedcolor_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_pressedcolor_lightgray;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_separator = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_separator;
			global::LegacyBar.Library.Resource.Color.bottomactionbar_title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.bottomactionbar_title;
			global::LegacyBar.Library.Resource.Color.green = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.green;
			global::LegacyBar.Library.Resource.Color.grey = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.grey;
			global::LegacyBar.Library.Resource.Color.notification_action_color_filter = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.notification_action_color_filter;
			global::LegacyBar.Library.Resource.Color.notification_icon_bg_color = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.notification_icon_bg_color;
			global::LegacyBar.Library.Resource.Color.notification_material_background_media_default_color = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.notification_material_background_media_default_color;
			global::LegacyBar.Library.Resource.Color.pager_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.pager_black;
			global::LegacyBar.Library.Resource.Color.pager_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.pager_blue;
			global::LegacyBar.Library.Resource.Color.pager_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.pager_darkgray;
			global::LegacyBar.Library.Resource.Color.pager_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.pager_lightgray;
			global::LegacyBar.Library.Resource.Color.primary_text_default_material_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.primary_text_default_material_dark;
			global::LegacyBar.Library.Resource.Color.red = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.red;
			global::LegacyBar.Library.Resource.Color.ripple_material_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.ripple_material_light;
			global::LegacyBar.Library.Resource.Color.secondary_text_default_material_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.secondary_text_default_material_dark;
			global::LegacyBar.Library.Resource.Color.secondary_text_default_material_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.secondary_text_default_material_light;
			global::LegacyBar.Library.Resource.Color.white = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.white;
			global::LegacyBar.Library.Resource.Color.yellow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Color.yellow;
			global::LegacyBar.Library.Resource.Dimension.actionbar_accentheight = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_accentheight;
			global::LegacyBar.Library.Resource.Dimension.actionbar_height = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_height;
			global::LegacyBar.Library.Resource.Dimension.actionbar_home_item_width = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_home_item_width;
			global::LegacyBar.Library.Resource.Dimension.actionbar_item_height = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_item_height;
			global::LegacyBar.Library.Resource.Dimension.actionbar_item_height_over = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_item_height_over;
			global::LegacyBar.Library.Resource.Dimension.actionbar_item_height_overflow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_item_height_overflow;
			global::LegacyBar.Library.Resource.Dimension.actionbar_item_width = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.actionbar_item_width;
			global::LegacyBar.Library.Resource.Dimension.compat_button_inset_horizontal_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_inset_horizontal_material;
			global::LegacyBar.Library.Resource.Dimension.compat_button_inset_vertical_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_inset_vertical_material;
			global::LegacyBar.Library.Resource.Dimension.compat_button_padding_horizontal_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_padding_horizontal_material;
			global::LegacyBar.Library.Resource.Dimension.compat_button_padding_vertical_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_button_padding_vertical_material;
			global::LegacyBar.Library.Resource.Dimension.compat_control_corner_material = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.compat_control_corner_material;
			global::LegacyBar.Library.Resource.Dimension.notification_action_icon_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_action_icon_size;
			global::LegacyBar.Library.Resource.Dimension.notification_action_text_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_action_text_size;
			global::LegacyBar.Library.Resource.Dimension.notification_big_circle_margin = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_big_circle_margin;
			global::LegacyBar.Library.Resource.Dimension.notification_content_margin_start = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_content_margin_start;
			global::LegacyBar.Library.Resource.Dimension.notification_large_icon_height = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_large_icon_height;
			global::LegacyBar.Library.Resource.Dimension.notification_large_icon_width = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_large_icon_width;
			global::LegacyBar.Library.Resource.Dimension.notification_main_column_padding_top = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_main_column_padding_top;
			global::LegacyBar.Library.Resource.Dimension.notification_media_narrow_margin = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_media_narrow_margin;
			global::LegacyBar.Library.Resource.Dimension.notification_right_icon_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_right_icon_size;
			global::LegacyBar.Library.Resource.Dimension.notification_right_side_padding_top = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_right_side_padding_top;
			global::LegacyBar.Library.Resource.Dimension.notification_small_icon_background_padding = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_small_icon_background_padding;
			global::LegacyBar.Library.Resource.Dimension.notification_small_icon_size_as_large = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_small_icon_size_as_large;
			global::LegacyBar.Library.Resource.Dimension.notification_subtext_size = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_subtext_size;
			global::LegacyBar.Library.Resource.Dimension.notification_top_pad = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_top_pad;
			global::LegacyBar.Library.Resource.Dimension.notification_top_pad_large_text = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Dimension.notification_top_pad_large_text;
			global::LegacyBar.Library.Resource.Drawable.actionbar_back_indicator = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_back_indicator;
			global::LegacyBar.Library.Resource.Drawable.actionbar_back_indicator_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_back_indicator_dark;
			global::LegacyBar.Library.Resource.Drawable.actionbar_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_background;
			global::LegacyBar.Library.Resource.Drawable.actionbar_background_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_background_alt;
			global::LegacyBar.Library.Resource.Drawable.actionbar_background_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_background_black;
			global::LegacyBar.Library.Resource.Drawable.actionbar_background_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_background_blue;
			global::LegacyBar.Library.Resource.Drawable.actionbar_background_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_background_darkgray;
			global::LegacyBar.Library.Resource.Drawable.actionbar_background_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_background_lightgray;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_alt;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_black;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_blue;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_darkgray;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_lightgray;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_normal;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_normal_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_normal_alt;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_pressed = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_pressed;
			global::LegacyBar.Library.Resource.Drawable.actionbar_btn_pressed_alt = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.actionbar_btn_pressed_alt;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_background;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_background_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_background_black;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_background_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_background_blue;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_background_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_background_darkgray;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_background_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_background_lightgray;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn_black;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn_blue;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn_darkgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn_darkgray;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn_lightgray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn_lightgray;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn_normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn_normal;
			global::LegacyBar.Library.Resource.Drawable.bottomactionbar_btn_pressed = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.bottomactionbar_btn_pressed;
			global::LegacyBar.Library.Resource.Drawable.dropdown_btn_holo_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_btn_holo_dark;
			global::LegacyBar.Library.Resource.Drawable.dropdown_btn_holo_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_btn_holo_light;
			global::LegacyBar.Library.Resource.Drawable.dropdown_disabled_holo_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_disabled_holo_dark;
			global::LegacyBar.Library.Resource.Drawable.dropdown_disabled_holo_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_disabled_holo_light;
			global::LegacyBar.Library.Resource.Drawable.dropdown_focused_holo_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_focused_holo_dark;
			global::LegacyBar.Library.Resource.Drawable.dropdown_focused_holo_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_focused_holo_light;
			global::LegacyBar.Library.Resource.Drawable.dropdown_normal_holo_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_normal_holo_dark;
			global::LegacyBar.Library.Resource.Drawable.dropdown_normal_holo_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_normal_holo_light;
			global::LegacyBar.Library.Resource.Drawable.dropdown_pressed_holo_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_pressed_holo_dark;
			global::LegacyBar.Library.Resource.Drawable.dropdown_pressed_holo_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.dropdown_pressed_holo_light;
			global::LegacyBar.Library.Resource.Drawable.ic_action_overflow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.ic_action_overflow;
			global::LegacyBar.Library.Resource.Drawable.ic_action_overflow_dark = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.ic_action_overflow_dark;
			global::LegacyBar.Library.Resource.Drawable.notification_action_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_action_background;
			global::LegacyBar.Library.Resource.Drawable.notification_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg;
			global::LegacyBar.Library.Resource.Drawable.notification_bg_low = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_low;
			global::LegacyBar.Library.Resource.Drawable.notification_bg_low_normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_low_normal;
			global::LegacyBar.Library.Resource.Drawable.notification_bg_low_pressed = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_low_pressed;
			global::LegacyBar.Library.Resource.Drawable.notification_bg_normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_normal;
			global::LegacyBar.Library.Resource.Drawable.notification_bg_normal_pressed = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_bg_normal_pressed;
			global::LegacyBar.Library.Resource.Drawable.notification_icon_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_icon_background;
			global::LegacyBar.Library.Resource.Drawable.notification_template_icon_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_template_icon_bg;
			global::LegacyBar.Library.Resource.Drawable.notification_template_icon_low_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_template_icon_low_bg;
			global::LegacyBar.Library.Resource.Drawable.notification_tile_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notification_tile_bg;
			global::LegacyBar.Library.Resource.Drawable.notify_panel_notification_icon_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Drawable.notify_panel_notification_icon_bg;
			global::LegacyBar.Library.Resource.Id.action0 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action0;
			global::LegacyBar.Library.Resource.Id.action_container = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_container;
			global::LegacyBar.Library.Resource.Id.action_divider = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_divider;
			global::LegacyBar.Library.Resource.Id.action_image = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_image;
			global::LegacyBar.Library.Resource.Id.action_text = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.action_text;
			global::LegacyBar.Library.Resource.Id.actionbar_actions = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_actions;
			global::LegacyBar.Library.Resource.Id.actionbar_home = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_home;
			global::LegacyBar.Library.Resource.Id.actionbar_home_bg = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_home_bg;
			global::LegacyBar.Library.Resource.Id.actionbar_home_btn = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_home_btn;
			global::LegacyBar.Library.Resource.Id.actionbar_home_is_back = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_home_is_back;
			global::LegacyBar.Library.Resource.Id.actionbar_home_logo = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_home_logo;
			global::LegacyBar.Library.Resource.Id.actionbar_item = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_item;
			global::LegacyBar.Library.Resource.Id.actionbar_progress = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_progress;
			global::LegacyBar.Library.Resource.Id.actionbar_spinner = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_spinner;
			global::LegacyBar.Library.Resource.Id.actionbar_title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_title;
			global::LegacyBar.Library.Resource.Id.actionbar_title_layout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actionbar_title_layout;
			global::LegacyBar.Library.Resource.Id.actions = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.actions;
			global::LegacyBar.Library.Resource.Id.async = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.async;
			global::LegacyBar.Library.Resource.Id.blocking = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.blocking;
			global::LegacyBar.Library.Resource.Id.cancel_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.cancel_action;
			global::LegacyBar.Library.Resource.Id.chronometer = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.chronometer;
			global::LegacyBar.Library.Resource.Id.custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.custom;
			global::LegacyBar.Library.Resource.Id.end_padder = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.end_padder;
			global::LegacyBar.Library.Resource.Id.forever = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.forever;
			global::LegacyBar.Library.Resource.Id.holo_black = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.holo_black;
			global::LegacyBar.Library.Resource.Id.holo_blue = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.holo_blue;
			global::LegacyBar.Library.Resource.Id.holo_gray = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.holo_gray;
			global::LegacyBar.Library.Resource.Id.holo_light = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.holo_light;
			global::LegacyBar.Library.Resource.Id.icon = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.icon;
			global::LegacyBar.Library.Resource.Id.icon_group = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.icon_group;
			global::LegacyBar.Library.Resource.Id.info = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.info;
			global::LegacyBar.Library.Resource.Id.italic = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.italic;
			global::LegacyBar.Library.Resource.Id.line1 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.line1;
			global::LegacyBar.Library.Resource.Id.line3 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.line3;
			global::LegacyBar.Library.Resource.Id.media_actions = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.media_actions;
			global::LegacyBar.Library.Resource.Id.normal = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.normal;
			global::LegacyBar.Library.Resource.Id.notification_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.notification_background;
			global::LegacyBar.Library.Resource.Id.notification_main_column = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.notification_main_column;
			global::LegacyBar.Library.Resource.Id.notification_main_column_container = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.notification_main_column_container;
			global::LegacyBar.Library.Resource.Id.overflow_spinner = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.overflow_spinner;
			global::LegacyBar.Library.Resource.Id.right_icon = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.right_icon;
			global::LegacyBar.Library.Resource.Id.right_side = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.right_side;
			global::LegacyBar.Library.Resource.Id.screen = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.screen;
			global::LegacyBar.Library.Resource.Id.status_bar_latest_event_content = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.status_bar_latest_event_content;
			global::LegacyBar.Library.Resource.Id.text = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.text;
			global::LegacyBar.Library.Resource.Id.text2 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.text2;
			global::LegacyBar.Library.Resource.Id.time = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.time;
			global::LegacyBar.Library.Resource.Id.title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.title;
			global::LegacyBar.Library.Resource.Integer.cancel_button_image_alpha = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Integer.cancel_button_image_alpha;
			global::LegacyBar.Library.Resource.Integer.status_bar_notification_info_maxnum = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Integer.status_bar_notification_info_maxnum;
			global::LegacyBar.Library.Resource.Layout.actionbar = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.actionbar;
			global::LegacyBar.Library.Resource.Layout.actionbar_item = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.actionbar_item;
			global::LegacyBar.Library.Resource.Layout.blankspinner = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.blankspinner;
			global::LegacyBar.Library.Resource.Layout.notification_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_action;
			global::LegacyBar.Library.Resource.Layout.notification_action_tombstone = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_action_tombstone;
			global::LegacyBar.Library.Resource.Layout.notification_media_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_media_action;
			global::LegacyBar.Library.Resource.Layout.notification_media_cancel_action = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_media_cancel_action;
			global::LegacyBar.Library.Resource.Layout.notification_template_big_media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media;
			global::LegacyBar.Library.Resource.Layout.notification_template_big_media_custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media_custom;
			global::LegacyBar.Library.Resource.Layout.notification_template_big_media_narrow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media_narrow;
			global::LegacyBar.Library.Resource.Layout.notification_template_big_media_narrow_custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_big_media_narrow_custom;
			global::LegacyBar.Library.Resource.Layout.notification_template_custom_big = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_custom_big;
			global::LegacyBar.Library.Resource.Layout.notification_template_icon_group = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_icon_group;
			global::LegacyBar.Library.Resource.Layout.notification_template_lines_media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_lines_media;
			global::LegacyBar.Library.Resource.Layout.notification_template_media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_media;
			global::LegacyBar.Library.Resource.Layout.notification_template_media_custom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_media_custom;
			global::LegacyBar.Library.Resource.Layout.notification_template_part_chronometer = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_part_chronometer;
			global::LegacyBar.Library.Resource.Layout.notification_template_part_time = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.notification_template_part_time;
			global::LegacyBar.Library.Resource.Layout.overflowactionbar_item = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.overflowactionbar_item;
			global::LegacyBar.Library.Resource.Layout.spinneritem = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.spinneritem;
			global::LegacyBar.Library.Resource.String.actionbar_activity_not_found = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.String.actionbar_activity_not_found;
			global::LegacyBar.Library.Resource.String.status_bar_notification_info_overflow = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.String.status_bar_notification_info_overflow;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Info = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Info_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Info_Media;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Line2_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Line2_Media;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Media;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Time = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Time_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Time_Media;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::LegacyBar.Library.Resource.Style.TextAppearance_Compat_Notification_Title_Media = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.TextAppearance_Compat_Notification_Title_Media;
			global::LegacyBar.Library.Resource.Style.Widget_Compat_NotificationActionContainer = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::LegacyBar.Library.Resource.Style.Widget_Compat_NotificationActionText = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.Widget_Compat_NotificationActionText;
			global::LegacyBar.Library.Resource.Style.actionbar = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.actionbar;
			global::LegacyBar.Library.Resource.Style.actionbarhomeitem = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.actionbarhomeitem;
			global::LegacyBar.Library.Resource.Style.actionbarhomelogo = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.actionbarhomelogo;
			global::LegacyBar.Library.Resource.Style.actionbaritem = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.actionbaritem;
			global::LegacyBar.Library.Resource.Style.actionbarprogressbar = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.actionbarprogressbar;
			global::LegacyBar.Library.Resource.Style.clearbutton = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Style.clearbutton;
			global::LegacyBar.Library.Resource.Styleable.FontFamily = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily;
			global::LegacyBar.Library.Resource.Styleable.FontFamily_fontProviderAuthority = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::LegacyBar.Library.Resource.Styleable.FontFamily_fontProviderCerts = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderCerts;
			global::LegacyBar.Library.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::LegacyBar.Library.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::LegacyBar.Library.Resource.Styleable.FontFamily_fontProviderPackage = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderPackage;
			global::LegacyBar.Library.Resource.Styleable.FontFamily_fontProviderQuery = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamily_fontProviderQuery;
			global::LegacyBar.Library.Resource.Styleable.FontFamilyFont = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont;
			global::LegacyBar.Library.Resource.Styleable.FontFamilyFont_font = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont_font;
			global::LegacyBar.Library.Resource.Styleable.FontFamilyFont_fontStyle = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont_fontStyle;
			global::LegacyBar.Library.Resource.Styleable.FontFamilyFont_fontWeight = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.FontFamilyFont_fontWeight;
			global::LegacyBar.Library.Resource.Styleable.actionbar = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar;
			global::LegacyBar.Library.Resource.Styleable.actionbar_background = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_background;
			global::LegacyBar.Library.Resource.Styleable.actionbar_background_item = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_background_item;
			global::LegacyBar.Library.Resource.Styleable.actionbar_is_bottom = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_is_bottom;
			global::LegacyBar.Library.Resource.Styleable.actionbar_light_icons = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_light_icons;
			global::LegacyBar.Library.Resource.Styleable.actionbar_separator = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_separator;
			global::LegacyBar.Library.Resource.Styleable.actionbar_theme = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_theme;
			global::LegacyBar.Library.Resource.Styleable.actionbar_title = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_title;
			global::LegacyBar.Library.Resource.Styleable.actionbar_title_color = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Styleable.actionbar_title_color;
			global::ZXing.Mobile.Resource.Id.contentFrame = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::de.brasavik.mobile.android.qualanor.freimeldeapp.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public Resource() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int left_slide_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int left_slide_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int right_slide_in = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int right_slide_out = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abk_slide_in_left = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abk_slide_in_right = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abk_slide_out_left = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abk_slide_out_right = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int anim_slide_in_left = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int anim_slide_out_right = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int left_slidein = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int left_slideout = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int pop_in_right_anim = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int pop_out_left_anim = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int push_in_left_anim = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int push_out_right_anim = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int right_slidein = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int right_slideout = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int slide_right_animation_in = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int slide_right_animation_out = 2130968595;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f01000c
			public const int background = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int background_item = 2130771981;
			
			// aapt resource value: 0x7f010007
			public const int font = 2130771975;
			
			// aapt resource value: 0x7f010000
			public const int fontProviderAuthority = 2130771968;
			
			// aapt resource value: 0x7f010003
			public const int fontProviderCerts = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int fontProviderFetchStrategy = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int fontProviderFetchTimeout = 2130771973;
			
			// aapt resource value: 0x7f010001
			public const int fontProviderPackage = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int fontProviderQuery = 2130771970;
			
			// aapt resource value: 0x7f010006
			public const int fontStyle = 2130771974;
			
			// aapt resource value: 0x7f010008
			public const int fontWeight = 2130771976;
			
			// aapt resource value: 0x7f01000f
			public const int is_bottom = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int light_icons = 2130771984;
			
			// aapt resource value: 0x7f01000b
			public const int separator = 2130771979;
			
			// aapt resource value: 0x7f01000e
			public const int theme = 2130771982;
			
			// aapt resource value: 0x7f010009
			public const int title = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int title_color = 2130771978;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f090000
			public const int abc_action_bar_embed_tabs = 2131296256;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f060040
			public const int Red = 2131099712;
			
			// aapt resource value: 0x7f060046
			public const int action_bar_button_item_background = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int action_bar_button_item_background_pressed = 2131099719;
			
			// aapt resource value: 0x7f060045
			public const int action_bar_separator = 2131099717;
			
			// aapt resource value: 0x7f06002a
			public const int actionbar_accentcolor_black = 2131099690;
			
			// aapt resource value: 0x7f060032
			public const int actionbar_accentcolor_blue = 2131099698;
			
			// aapt resource value: 0x7f060022
			public const int actionbar_accentcolor_darkgray = 2131099682;
			
			// aapt resource value: 0x7f06001a
			public const int actionbar_accentcolor_lightgray = 2131099674;
			
			// aapt resource value: 0x7f06000a
			public const int actionbar_background_end = 2131099658;
			
			// aapt resource value: 0x7f060010
			public const int actionbar_background_end_alt = 2131099664;
			
			// aapt resource value: 0x7f06000c
			public const int actionbar_background_item_pressed_end = 2131099660;
			
			// aapt resource value: 0x7f060012
			public const int actionbar_background_item_pressed_end_alt = 2131099666;
			
			// aapt resource value: 0x7f06000b
			public const int actionbar_background_item_pressed_start = 2131099659;
			
			// aapt resource value: 0x7f060011
			public const int actionbar_background_item_pressed_start_alt = 2131099665;
			
			// aapt resource value: 0x7f060009
			public const int actionbar_background_start = 2131099657;
			
			// aapt resource value: 0x7f06000f
			public const int actionbar_background_start_alt = 2131099663;
			
			// aapt resource value: 0x7f060029
			public const int actionbar_maincolor_black = 2131099689;
			
			// aapt resource value: 0x7f060031
			public const int actionbar_maincolor_blue = 2131099697;
			
			// aapt resource value: 0x7f060021
			public const int actionbar_maincolor_darkgray = 2131099681;
			
			// aapt resource value: 0x7f060019
			public const int actionbar_maincolor_lightgray = 2131099673;
			
			// aapt resource value: 0x7f06002b
			public const int actionbar_pressedcolor_black = 2131099691;
			
			// aapt resource value: 0x7f060033
			public const int actionbar_pressedcolor_blue = 2131099699;
			
			// aapt resource value: 0x7f060023
			public const int actionbar_pressedcolor_darkgray = 2131099683;
			
			// aapt resource value: 0x7f06001b
			public const int actionbar_pressedcolor_lightgray = 2131099675;
			
			// aapt resource value: 0x7f060007
			public const int actionbar_separator = 2131099655;
			
			// aapt resource value: 0x7f06000d
			public const int actionbar_separator_alt = 2131099661;
			
			// aapt resource value: 0x7f06002d
			public const int actionbar_separator_black = 2131099693;
			
			// aapt resource value: 0x7f060035
			public const int actionbar_separator_blue = 2131099701;
			
			// aapt resource value: 0x7f060025
			public const int actionbar_separator_darkgray = 2131099685;
			
			// aapt resource value: 0x7f06001d
			public const int actionbar_separator_lightgray = 2131099677;
			
			// aapt resource value: 0x7f060008
			public const int actionbar_title = 2131099656;
			
			// aapt resource value: 0x7f06000e
			public const int actionbar_title_alt = 2131099662;
			
			// aapt resource value: 0x7f06002c
			public const int actionbar_title_black = 2131099692;
			
			// aapt resource value: 0x7f060034
			public const int actionbar_title_blue = 2131099700;
			
			// aapt resource value: 0x7f060024
			public const int actionbar_title_darkgray = 2131099684;
			
			// aapt resource value: 0x7f06001c
			public const int actionbar_title_lightgray = 2131099676;
			
			// aapt resource value: 0x7f06003a
			public const int black = 2131099706;
			
			// aapt resource value: 0x7f06003d
			public const int blue = 2131099709;
			
			// aapt resource value: 0x7f060016
			public const int bottomactionbar_background_end = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int bottomactionbar_background_item_pressed_end = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int bottomactionbar_background_item_pressed_start = 2131099672;
			
			// aapt resource value: 0x7f060015
			public const int bottomactionbar_background_start = 2131099669;
			
			// aapt resource value: 0x7f06002e
			public const int bottomactionbar_maincolor_black = 2131099694;
			
			// aapt resource value: 0x7f060036
			public const int bottomactionbar_maincolor_blue = 2131099702;
			
			// aapt resource value: 0x7f060026
			public const int bottomactionbar_maincolor_darkgray = 2131099686;
			
			// aapt resource value: 0x7f06001e
			public const int bottomactionbar_maincolor_lightgray = 2131099678;
			
			// aapt resource value: 0x7f06002f
			public const int bottomactionbar_pressedcolor_black = 2131099695;
			
			// aapt resource value: 0x7f060037
			public const int bottomactionbar_pressedcolor_blue = 2131099703;
			
			// aapt resource value: 0x7f060027
			public const int bottomactionbar_pressedcolor_darkgray = 2131099687;
			
			// aapt resource value: 0x7f06001f
			public const int bottomactionbar_pressedcolor_lightgray = 2131099679;
			
			// aapt resource value: 0x7f060013
			public const int bottomactionbar_separator = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int bottomactionbar_title = 2131099668;
			
			// aapt resource value: 0x7f060044
			public const int button_title = 2131099716;
			
			// aapt resource value: 0x7f06003b
			public const int green = 2131099707;
			
			// aapt resource value: 0x7f06003e
			public const int grey = 2131099710;
			
			// aapt resource value: 0x7f060041
			public const int qualanor_blue = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int qualanor_blue1 = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int qualanor_blue2 = 2131099715;
			
			// aapt resource value: 0x7f060003
			public const int notification_action_color_filter = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int notification_icon_bg_color = 2131099652;
			
			// aapt resource value: 0x7f060000
			public const int notification_material_background_media_default_color = 2131099648;
			
			// aapt resource value: 0x7f060030
			public const int pager_black = 2131099696;
			
			// aapt resource value: 0x7f060038
			public const int pager_blue = 2131099704;
			
			// aapt resource value: 0x7f060028
			public const int pager_darkgray = 2131099688;
			
			// aapt resource value: 0x7f060020
			public const int pager_lightgray = 2131099680;
			
			// aapt resource value: 0x7f060001
			public const int primary_text_default_material_dark = 2131099649;
			
			// aapt resource value: 0x7f06003c
			public const int red = 2131099708;
			
			// aapt resource value: 0x7f060005
			public const int ripple_material_light = 2131099653;
			
			// aapt resource value: 0x7f060002
			public const int secondary_text_default_material_dark = 2131099650;
			
			// aapt resource value: 0x7f060006
			public const int secondary_text_default_material_light = 2131099654;
			
			// aapt resource value: 0x7f060039
			public const int white = 2131099705;
			
			// aapt resource value: 0x7f06003f
			public const int yellow = 2131099711;
			
			// aapt resource value: 0x7f060048
			public const int separator_dark = 2131099720;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0a0014
			public const int actionbar_accentheight = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int actionbar_height = 2131361813;
			
			// aapt resource value: 0x7f0a0019
			public const int actionbar_home_item_width = 2131361817;
			
			// aapt resource value: 0x7f0a0016
			public const int actionbar_item_height = 2131361814;
			
			// aapt resource value: 0x7f0a001a
			public const int actionbar_item_height_over = 2131361818;
			
			// aapt resource value: 0x7f0a0017
			public const int actionbar_item_height_overflow = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int actionbar_item_width = 2131361816;
			
			// aapt resource value: 0x7f0a0004
			public const int compat_button_inset_horizontal_material = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int compat_button_inset_vertical_material = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int compat_button_padding_horizontal_material = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int compat_button_padding_vertical_material = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int compat_control_corner_material = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int notification_action_icon_size = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int notification_action_text_size = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int notification_big_circle_margin = 2131361803;
			
			// aapt resource value: 0x7f0a0001
			public const int notification_content_margin_start = 2131361793;
			
			// aapt resource value: 0x7f0a000c
			public const int notification_large_icon_height = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int notification_large_icon_width = 2131361805;
			
			// aapt resource value: 0x7f0a0002
			public const int notification_main_column_padding_top = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int notification_media_narrow_margin = 2131361795;
			
			// aapt resource value: 0x7f0a000e
			public const int notification_right_icon_size = 2131361806;
			
			// aapt resource value: 0x7f0a0000
			public const int notification_right_side_padding_top = 2131361792;
			
			// aapt resource value: 0x7f0a000f
			public const int notification_small_icon_background_padding = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int notification_small_icon_size_as_large = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int notification_subtext_size = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int notification_top_pad = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int notification_top_pad_large_text = 2131361811;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int action_bar_button_item_background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int actionbar_back_indicator = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int actionbar_back_indicator_dark = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int actionbar_background = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int actionbar_background_alt = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int actionbar_background_black = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int actionbar_background_blue = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int actionbar_background_darkgray = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int actionbar_background_lightgray = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int actionbar_btn = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int actionbar_btn_alt = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int actionbar_btn_black = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int actionbar_btn_blue = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int actionbar_btn_darkgray = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int actionbar_btn_lightgray = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int actionbar_btn_normal = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int actionbar_btn_normal_alt = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int actionbar_btn_pressed = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int actionbar_btn_pressed_alt = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int back = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int bottomactionbar_background = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int bottomactionbar_background_black = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int bottomactionbar_background_blue = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int bottomactionbar_background_darkgray = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int bottomactionbar_background_lightgray = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int bottomactionbar_btn = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int bottomactionbar_btn_black = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int bottomactionbar_btn_blue = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int bottomactionbar_btn_darkgray = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int bottomactionbar_btn_lightgray = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int bottomactionbar_btn_normal = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int bottomactionbar_btn_pressed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int dropdown_btn_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int dropdown_btn_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int dropdown_disabled_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int dropdown_disabled_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int dropdown_focused_holo_dark = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int dropdown_focused_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int dropdown_normal_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int dropdown_normal_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int dropdown_pressed_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int dropdown_pressed_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int f120_keys = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int f170_businessperson = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int f190_document = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int f190_door_exit = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int f190_garbage = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int f190_mail_open2 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int f190_play = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int f280_mail_open2 = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int f330_play = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int f420_check = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int f610_arrow_around = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int f690_barcode_scanner = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int f690_garbage = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int f790_number = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int F860_Spulennumer = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int f90_refresh = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int f90_weltkugel = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int help = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int ic_action_overflow = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int ic_action_overflow_dark = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int ic_launcher = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int qualanor_logo = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int QUALANORLogo_small = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int logo = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int notification_action_background = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int notification_bg = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int notification_bg_low = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int notification_bg_low_normal = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int notification_bg_low_pressed = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int notification_bg_normal = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int notification_bg_normal_pressed = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int notification_icon_background = 2130837577;
			
			// aapt resource value: 0x7f02004e
			public const int notification_template_icon_bg = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int notification_template_icon_low_bg = 2130837583;
			
			// aapt resource value: 0x7f02004a
			public const int notification_tile_bg = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int notify_panel_notification_icon_bg = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int number = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int preview_finder = 2130837581;
			
			// aapt resource value: 0x7f020050
			public const int abc_ic_ab_back_holo_dark_am_rtl = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int action_button_back = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int action_help = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int action_item_background_state = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int actionIcon = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int arrow_back_icon = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int barButtonItem = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int exit_icon = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int go_back_icon = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int help_icon_white = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ic_info_white_48dp = 2130837594;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0b006b
			public const int HelpTextWebView = 2131427435;
			
			// aapt resource value: 0x7f0b005c
			public const int QUALANOR_Block = 2131427420;
			
			// aapt resource value: 0x7f0b001b
			public const int abholangaben_view_FrBis_label_textView = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int abholangaben_view_FrBis_pickTime_button = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int abholangaben_view_FrUhr_label_textView = 2131427357;
			
			// aapt resource value: 0x7f0b0019
			public const int abholangaben_view_FrVon_label_textView = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abholangaben_view_FrVon_pickTime_button = 2131427354;
			
			// aapt resource value: 0x7f0b0018
			public const int abholangaben_view_Fr_label_textView = 2131427352;
			
			// aapt resource value: 0x7f0b0020
			public const int abholangaben_view_LadeHileVorhanden_Label_textView = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int abholangaben_view_LadeHileVorhanden_text_textView = 2131427361;
			
			// aapt resource value: 0x7f0b0016
			public const int abholangaben_view_MoBiDoBis_pickTime_button = 2131427350;
			
			// aapt resource value: 0x7f0b0014
			public const int abholangaben_view_MoBiDoVon_pickTime_button = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abholangaben_view_MoBisDoBis_label_textView = 2131427349;
			
			// aapt resource value: 0x7f0b0017
			public const int abholangaben_view_MoBisDoUhr_label_textView = 2131427351;
			
			// aapt resource value: 0x7f0b0013
			public const int abholangaben_view_MoBisDoVon_label_textView = 2131427347;
			
			// aapt resource value: 0x7f0b0012
			public const int abholangaben_view_MoBisDo_label_textView = 2131427346;
			
			// aapt resource value: 0x7f0b0023
			public const int abholangaben_view_ladehilfevorhanden_ja_radiobutton = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int abholangaben_view_ladehilfevorhanden_nein_radiobutton = 2131427364;
			
			// aapt resource value: 0x7f0b0022
			public const int abholangaben_view_ladehilfevorhanden_radiogroup = 2131427362;
			
			// aapt resource value: 0x7f0b000f
			public const int abholangaben_view_layout_root = 2131427343;
			
			// aapt resource value: 0x7f0b0026
			public const int abholangaben_view_speichern_Button = 2131427366;
			
			// aapt resource value: 0x7f0b002d
			public const int abholanschrift_view_firma_edittext = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int abholanschrift_view_firma_label_optional_textview = 2131427374;
			
			// aapt resource value: 0x7f0b002c
			public const int abholanschrift_view_firma_label_textview = 2131427372;
			
			// aapt resource value: 0x7f0b002f
			public const int abholanschrift_view_firma_optional_edittext = 2131427375;
			
			// aapt resource value: 0x7f0b0032
			public const int abholanschrift_view_land_label_textview = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int abholanschrift_view_land_spinner = 2131427379;
			
			// aapt resource value: 0x7f0b0027
			public const int abholanschrift_view_layout_root = 2131427367;
			
			// aapt resource value: 0x7f0b0036
			public const int abholanschrift_view_ort_label_textview = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int abholanschrift_view_ort_spinner = 2131427383;
			
			// aapt resource value: 0x7f0b0035
			public const int abholanschrift_view_plz_edittext = 2131427381;
			
			// aapt resource value: 0x7f0b0034
			public const int abholanschrift_view_plz_label_textview = 2131427380;
			
			// aapt resource value: 0x7f0b0038
			public const int abholanschrift_view_speichern_Button = 2131427384;
			
			// aapt resource value: 0x7f0b002b
			public const int abholanschrift_view_spinner = 2131427371;
			
			// aapt resource value: 0x7f0b002a
			public const int abholanschrift_view_spinner_label2_textView = 2131427370;
			
			// aapt resource value: 0x7f0b0029
			public const int abholanschrift_view_spinner_label_textView = 2131427369;
			
			// aapt resource value: 0x7f0b0031
			public const int abholanschrift_view_strasse_edittext = 2131427377;
			
			// aapt resource value: 0x7f0b0030
			public const int abholanschrift_view_strasse_label_textview = 2131427376;
			
			// aapt resource value: 0x7f0b0075
			public const int action0 = 2131427445;
			
			// aapt resource value: 0x7f0b0072
			public const int action_container = 2131427442;
			
			// aapt resource value: 0x7f0b0079
			public const int action_divider = 2131427449;
			
			// aapt resource value: 0x7f0b0073
			public const int action_image = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int action_text = 2131427444;
			
			// aapt resource value: 0x7f0b0010
			public const int actionbar = 2131427344;
			
			// aapt resource value: 0x7f0b003f
			public const int actionbar_actions = 2131427391;
			
			// aapt resource value: 0x7f0b003a
			public const int actionbar_home = 2131427386;
			
			// aapt resource value: 0x7f0b003c
			public const int actionbar_home_bg = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int actionbar_home_btn = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int actionbar_home_is_back = 2131427390;
			
			// aapt resource value: 0x7f0b003b
			public const int actionbar_home_logo = 2131427387;
			
			// aapt resource value: 0x7f0b0044
			public const int actionbar_item = 2131427396;
			
			// aapt resource value: 0x7f0b0041
			public const int actionbar_progress = 2131427393;
			
			// aapt resource value: 0x7f0b0043
			public const int actionbar_spinner = 2131427395;
			
			// aapt resource value: 0x7f0b0042
			public const int actionbar_title = 2131427394;
			
			// aapt resource value: 0x7f0b0040
			public const int actionbar_title_layout = 2131427392;
			
			// aapt resource value: 0x7f0b0083
			public const int actions = 2131427459;
			
			// aapt resource value: 0x7f0b0005
			public const int async = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int blocking = 2131427334;
			
			// aapt resource value: 0x7f0b0076
			public const int cancel_action = 2131427446;
			
			// aapt resource value: 0x7f0b007e
			public const int chronometer = 2131427454;
			
			// aapt resource value: 0x7f0b00ac
			public const int contentFrame = 2131427500;
			
			// aapt resource value: 0x7f0b000a
			public const int custom = 2131427338;
			
			// aapt resource value: 0x7f0b0085
			public const int end_padder = 2131427461;
			
			// aapt resource value: 0x7f0b0007
			public const int forever = 2131427335;
			
			// aapt resource value: 0x7f0b0046
			public const int freimeldungen_uebersicht_anzahlLabel_textview = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int freimeldungen_uebersicht_anzahl_textview = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int freimeldungen_uebersicht_beschreibung_textview = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int freimeldungen_uebersicht_senden_button = 2131427401;
			
			// aapt resource value: 0x7f0b000b
			public const int holo_black = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int holo_blue = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int holo_gray = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int holo_light = 2131427342;
			
			// aapt resource value: 0x7f0b0080
			public const int icon = 2131427456;
			
			// aapt resource value: 0x7f0b0084
			public const int icon_group = 2131427460;
			
			// aapt resource value: 0x7f0b0058
			public const int imageView1 = 2131427416;
			
			// aapt resource value: 0x7f0b005a
			public const int imageView2 = 2131427418;
			
			// aapt resource value: 0x7f0b007f
			public const int info = 2131427455;
			
			// aapt resource value: 0x7f0b0008
			public const int italic = 2131427336;
			
			// aapt resource value: 0x7f0b005d
			public const int qualanorText_textview = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int qualanor_logo = 2131427422;
			
			// aapt resource value: 0x7f0b004b
			public const int kundennummer_relativeLayout1 = 2131427403;
			
			// aapt resource value: 0x7f0b004f
			public const int kundennummer_relativeLayout2 = 2131427407;
			
			// aapt resource value: 0x7f0b004d
			public const int kundennummer_view_Spinner = 2131427405;
			
			// aapt resource value: 0x7f0b0051
			public const int kundennummer_view_aktualisieren_Button = 2131427409;
			
			// aapt resource value: 0x7f0b004c
			public const int kundennummer_view_beschreibung_textview = 2131427404;
			
			// aapt resource value: 0x7f0b0050
			public const int kundennummer_view_freimeldungStarten_Button = 2131427408;
			
			// aapt resource value: 0x7f0b004e
			public const int kundennummer_view_kundenanschrift_textView = 2131427406;
			
			// aapt resource value: 0x7f0b004a
			public const int kundennummer_view_layout_root = 2131427402;
			
			// aapt resource value: 0x7f0b0056
			public const int kunststoffspule_view_anzahl_editText = 2131427414;
			
			// aapt resource value: 0x7f0b0055
			public const int kunststoffspule_view_anzahl_label = 2131427413;
			
			// aapt resource value: 0x7f0b0052
			public const int kunststoffspule_view_layout_root = 2131427410;
			
			// aapt resource value: 0x7f0b0057
			public const int kunststoffspule_view_speichern_Button = 2131427415;
			
			// aapt resource value: 0x7f0b0054
			public const int kunststoffspule_view_spinner = 2131427412;
			
			// aapt resource value: 0x7f0b0053
			public const int kunststoffspule_view_spinner_label = 2131427411;
			
			// aapt resource value: 0x7f0b0000
			public const int line1 = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int line3 = 2131427329;
			
			// aapt resource value: 0x7f0b009d
			public const int listView1 = 2131427485;
			
			// aapt resource value: 0x7f0b0059
			public const int load_error_retry_button = 2131427417;
			
			// aapt resource value: 0x7f0b0060
			public const int loadscreen_bottom_linearLayout = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int loadscreen_freimeldung_starten_button = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int loadscreen_status_message_textview = 2131427426;
			
			// aapt resource value: 0x7f0b0064
			public const int login_helpview_helpText1_edittext = 2131427428;
			
			// aapt resource value: 0x7f0b0066
			public const int login_helpview_helpText2_edittext = 2131427430;
			
			// aapt resource value: 0x7f0b0065
			public const int login_helpview_login_button = 2131427429;
			
			// aapt resource value: 0x7f0b0067
			public const int login_helpview_registrierung_button = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int login_view_benutzername_edittext = 2131427432;
			
			// aapt resource value: 0x7f0b006a
			public const int login_view_login_button = 2131427434;
			
			// aapt resource value: 0x7f0b0069
			public const int login_view_password_edittext = 2131427433;
			
			// aapt resource value: 0x7f0b0063
			public const int main_view_layout_root = 2131427427;
			
			// aapt resource value: 0x7f0b006d
			public const int manuelleAuswahl_view_kunststoffspule_button = 2131427437;
			
			// aapt resource value: 0x7f0b006c
			public const int manuelleAuswahl_view_spulennummer_button = 2131427436;
			
			// aapt resource value: 0x7f0b0070
			public const int manuelleSpulennummer_view_edittext = 2131427440;
			
			// aapt resource value: 0x7f0b006f
			public const int manuelleSpulennummer_view_label = 2131427439;
			
			// aapt resource value: 0x7f0b006e
			public const int manuelleSpulennummer_view_layout_root = 2131427438;
			
			// aapt resource value: 0x7f0b0071
			public const int manuelleSpulennummer_view_speichern_Button = 2131427441;
			
			// aapt resource value: 0x7f0b0078
			public const int media_actions = 2131427448;
			
			// aapt resource value: 0x7f0b0009
			public const int normal = 2131427337;
			
			// aapt resource value: 0x7f0b0082
			public const int notification_background = 2131427458;
			
			// aapt resource value: 0x7f0b007b
			public const int notification_main_column = 2131427451;
			
			// aapt resource value: 0x7f0b007a
			public const int notification_main_column_container = 2131427450;
			
			// aapt resource value: 0x7f0b0090
			public const int optionaleAbholangaben_abholtermin_label1 = 2131427472;
			
			// aapt resource value: 0x7f0b0091
			public const int optionaleAbholangaben_abholtermin_label2 = 2131427473;
			
			// aapt resource value: 0x7f0b008f
			public const int optionaleAbholangaben_abholtermin_text_label = 2131427471;
			
			// aapt resource value: 0x7f0b0092
			public const int optionaleAbholangaben_view_abholtermin_pickDate_button = 2131427474;
			
			// aapt resource value: 0x7f0b008b
			public const int optionaleAbholangaben_view_ansprechpartner_editText = 2131427467;
			
			// aapt resource value: 0x7f0b008a
			public const int optionaleAbholangaben_view_ansprechpartner_label = 2131427466;
			
			// aapt resource value: 0x7f0b0089
			public const int optionaleAbholangaben_view_bemerkungen_editText = 2131427465;
			
			// aapt resource value: 0x7f0b0088
			public const int optionaleAbholangaben_view_bemerkungen_label = 2131427464;
			
			// aapt resource value: 0x7f0b0086
			public const int optionaleAbholangaben_view_layout_root = 2131427462;
			
			// aapt resource value: 0x7f0b008e
			public const int optionaleAbholangaben_view_rufnummer_edittext = 2131427470;
			
			// aapt resource value: 0x7f0b008c
			public const int optionaleAbholangaben_view_rufnummer_label1 = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int optionaleAbholangaben_view_rufnummer_label2 = 2131427469;
			
			// aapt resource value: 0x7f0b0093
			public const int optionaleAbholangaben_view_speichern_Button = 2131427475;
			
			// aapt resource value: 0x7f0b0087
			public const int optionaleAbholangaben_view_ueberspringen_Button = 2131427463;
			
			// aapt resource value: 0x7f0b0094
			public const int overflow_spinner = 2131427476;
			
			// aapt resource value: 0x7f0b005f
			public const int progressBar1 = 2131427423;
			
			// aapt resource value: 0x7f0b0028
			public const int relativeLayout1 = 2131427368;
			
			// aapt resource value: 0x7f0b0045
			public const int relativeLayout2 = 2131427397;
			
			// aapt resource value: 0x7f0b0025
			public const int relativeLayout3 = 2131427365;
			
			// aapt resource value: 0x7f0b00aa
			public const int relativeLayout4 = 2131427498;
			
			// aapt resource value: 0x7f0b00a7
			public const int relativeLayout5 = 2131427495;
			
			// aapt resource value: 0x7f0b00a5
			public const int relativeLayout6 = 2131427493;
			
			// aapt resource value: 0x7f0b001f
			public const int relativeLayoutLadeHilfe = 2131427359;
			
			// aapt resource value: 0x7f0b001e
			public const int relativeLayoutLine = 2131427358;
			
			// aapt resource value: 0x7f0b0011
			public const int relativeTimeLayout = 2131427345;
			
			// aapt resource value: 0x7f0b0081
			public const int right_icon = 2131427457;
			
			// aapt resource value: 0x7f0b007c
			public const int right_side = 2131427452;
			
			// aapt resource value: 0x7f0b0039
			public const int screen = 2131427385;
			
			// aapt resource value: 0x7f0b009a
			public const int spule_loeschen_button = 2131427482;
			
			// aapt resource value: 0x7f0b0095
			public const int spulen_scan_camera_preview = 2131427477;
			
			// aapt resource value: 0x7f0b0097
			public const int spulen_scan_manuelle_eingabe_button = 2131427479;
			
			// aapt resource value: 0x7f0b0098
			public const int spulen_scan_senden_button = 2131427480;
			
			// aapt resource value: 0x7f0b0096
			public const int spulen_scan_spulenanzahl_textview = 2131427478;
			
			// aapt resource value: 0x7f0b009b
			public const int spulenanzahlTextView = 2131427483;
			
			// aapt resource value: 0x7f0b0099
			public const int spulennummerTextView = 2131427481;
			
			// aapt resource value: 0x7f0b009e
			public const int spulenuebersicht_view_manuelle_eingabe_button = 2131427486;
			
			// aapt resource value: 0x7f0b00a0
			public const int spulenuebersicht_view_senden_button = 2131427488;
			
			// aapt resource value: 0x7f0b009f
			public const int spulenuebersicht_view_spulen_scannen_button = 2131427487;
			
			// aapt resource value: 0x7f0b009c
			public const int spulenuebersicht_view_spulenanzahl_textview = 2131427484;
			
			// aapt resource value: 0x7f0b00a2
			public const int start_relativeLayout1 = 2131427490;
			
			// aapt resource value: 0x7f0b00a9
			public const int start_view_delete_button = 2131427497;
			
			// aapt resource value: 0x7f0b00a8
			public const int start_view_freimeldungFortsetzen_button = 2131427496;
			
			// aapt resource value: 0x7f0b00a1
			public const int start_view_layout_root = 2131427489;
			
			// aapt resource value: 0x7f0b00a3
			public const int start_view_login_textview = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int start_view_loginusername_textview = 2131427492;
			
			// aapt resource value: 0x7f0b00ab
			public const int start_view_newFreimeldung_button = 2131427499;
			
			// aapt resource value: 0x7f0b00a6
			public const int start_view_nicht_gesendete_freimeldungen_button = 2131427494;
			
			// aapt resource value: 0x7f0b0077
			public const int status_bar_latest_event_content = 2131427447;
			
			// aapt resource value: 0x7f0b0002
			public const int text = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int text2 = 2131427331;
			
			// aapt resource value: 0x7f0b005b
			public const int textView1 = 2131427419;
			
			// aapt resource value: 0x7f0b007d
			public const int time = 2131427453;
			
			// aapt resource value: 0x7f0b0004
			public const int title = 2131427332;
			
			// aapt resource value: 0x7f0b00ad
			public const int AbholangabenFreitagBisPickTimeButton = 2131427501;
			
			// aapt resource value: 0x7f0b00ae
			public const int AbholangabenFreitagVonPickTimeButton = 2131427502;
			
			// aapt resource value: 0x7f0b00af
			public const int AbholangabenLadehilfeVorhandenJaRadioButton = 2131427503;
			
			// aapt resource value: 0x7f0b00b0
			public const int AbholangabenLadehilfeVorhandenNeinRadioButton = 2131427504;
			
			// aapt resource value: 0x7f0b00b1
			public const int AbholangabenLadehilfeVorhandenRadioGroup = 2131427505;
			
			// aapt resource value: 0x7f0b00b2
			public const int AbholangabenMontagBisDonnerstagBisPickTimeButton = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int AbholangabenMontagBisDonnerstagVonPickTimeButton = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int AbholanschriftAuswahlSpinner = 2131427508;
			
			// aapt resource value: 0x7f0b00b5
			public const int AbholanschriftFirmaEditText = 2131427509;
			
			// aapt resource value: 0x7f0b00b6
			public const int AbholanschriftFirmaOptionalEditText = 2131427510;
			
			// aapt resource value: 0x7f0b00b7
			public const int AbholanschriftLandSpinner = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int AbholanschriftOrtSpinner = 2131427512;
			
			// aapt resource value: 0x7f0b00b9
			public const int AbholanschriftPLZEditText = 2131427513;
			
			// aapt resource value: 0x7f0b00ba
			public const int AbholanschriftStrasseEditText = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int action_bar = 2131427515;
			
			// aapt resource value: 0x7f0b00bc
			public const int actionBar = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int freimeldungenAnzahlTextView = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int freimeldungenSendenButton = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int freimeldungStartenButton = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int iaAnzahlEditText = 2131427520;
			
			// aapt resource value: 0x7f0b00c1
			public const int iaArtikelnummerSpinner = 2131427521;
			
			// aapt resource value: 0x7f0b00c2
			public const int iuAnalyseSpeichernButton = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int KundennummerDatenAktualisierenButton = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int KundennummerDropDownList = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int KundennummerFreimeldungStartenButton = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int KundennummerTextView = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int kunststoffspuleSpeichernButton = 2131427527;
			
			// aapt resource value: 0x7f0b00c8
			public const int LoadErrorViewExitButton = 2131427528;
			
			// aapt resource value: 0x7f0b00c9
			public const int loadscreenStatusMessageTextView = 2131427529;
			
			// aapt resource value: 0x7f0b00ca
			public const int login_benutzername_editText = 2131427530;
			
			// aapt resource value: 0x7f0b00cb
			public const int login_button = 2131427531;
			
			// aapt resource value: 0x7f0b00cc
			public const int login_passwort_editText = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int loginHelpNichtMitmittarbeiterrealIdRegistriertButton = 2131427533;
			
			// aapt resource value: 0x7f0b00ce
			public const int loginHelpZurueckZumLoginButton = 2131427534;
			
			// aapt resource value: 0x7f0b00cf
			public const int mainHelpWebView = 2131427535;
			
			// aapt resource value: 0x7f0b00d0
			public const int ManuelleAuswahlKunststoffspulenn = 2131427536;
			
			// aapt resource value: 0x7f0b00d1
			public const int ManuelleAuswahlSpulennumerHeaderButton = 2131427537;
			
			// aapt resource value: 0x7f0b00d2
			public const int manuellespulennummerEditText = 2131427538;
			
			// aapt resource value: 0x7f0b00d3
			public const int OptionaleAbholangabenAnsprechpartnerEditText = 2131427539;
			
			// aapt resource value: 0x7f0b00d4
			public const int OptionaleAbholangabenBemerkungenEditText = 2131427540;
			
			// aapt resource value: 0x7f0b00d5
			public const int OptionaleAbholangabenDatePickerButton = 2131427541;
			
			// aapt resource value: 0x7f0b00d6
			public const int OptionaleAbholangabenRufnummerEditText = 2131427542;
			
			// aapt resource value: 0x7f0b00d7
			public const int OptionaleAbholangabenSaveButton = 2131427543;
			
			// aapt resource value: 0x7f0b00d8
			public const int OptionaleAbholangabenSkipButton = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int RefreshKundendatenTextView = 2131427545;
			
			// aapt resource value: 0x7f0b00da
			public const int SaveAbholangabenButton = 2131427546;
			
			// aapt resource value: 0x7f0b00db
			public const int SaveAbholanschriftButton = 2131427547;
			
			// aapt resource value: 0x7f0b00dc
			public const int spule_barcodeOverlay_relativeLayout = 2131427548;
			
			// aapt resource value: 0x7f0b00dd
			public const int spule_fertig_button = 2131427549;
			
			// aapt resource value: 0x7f0b00de
			public const int spule_manuelle_eingabe_button = 2131427550;
			
			// aapt resource value: 0x7f0b00df
			public const int spule_spulenanzahl_textview = 2131427551;
			
			// aapt resource value: 0x7f0b00e0
			public const int spulenuebersicht_liste_element_button = 2131427552;
			
			// aapt resource value: 0x7f0b00e1
			public const int spulenuebersicht_liste_element_text = 2131427553;
			
			// aapt resource value: 0x7f0b00e2
			public const int spulenuebersicht_listview = 2131427554;
			
			// aapt resource value: 0x7f0b00e3
			public const int spulenuebersicht_manuelle_eingabe_button = 2131427555;
			
			// aapt resource value: 0x7f0b00e4
			public const int spulenuebersicht_senden_button = 2131427556;
			
			// aapt resource value: 0x7f0b00e5
			public const int spulenuebersicht_spulen_scannen_button = 2131427557;
			
			// aapt resource value: 0x7f0b00e6
			public const int spulenuebersicht_spulenanzahl_label = 2131427558;
			
			// aapt resource value: 0x7f0b00e7
			public const int start_freimeldung_fortsetzen_button = 2131427559;
			
			// aapt resource value: 0x7f0b00e8
			public const int start_freimeldung_loeschen_button = 2131427560;
			
			// aapt resource value: 0x7f0b00e9
			public const int start_neue_freimeldung_button = 2131427561;
			
			// aapt resource value: 0x7f0b00ea
			public const int start_nichtgesendete_freimeldungen_button = 2131427562;
			
			// aapt resource value: 0x7f0b00eb
			public const int start_username_label = 2131427563;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f070000
			public const int cancel_button_image_alpha = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int status_bar_notification_info_maxnum = 2131165185;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AbholangabenViewLayout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int AbholanschriftViewLayout = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int actionbar = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int actionbar_item = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int blankspinner = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int FreimeldungenViewLayout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int KundennummerViewLayout = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int KunststoffspuleViewLayout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int LoadErrorViewLayout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int LoadscreenViewLayout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int LoginHelpViewLayout = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int LoginViewLayout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int MainHelpViewLayout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int ManuelleAuswahlViewLayout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int ManuelleSpulennummerViewLayout = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int notification_action = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int notification_action_tombstone = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int notification_media_action = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int notification_media_cancel_action = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int notification_template_big_media = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int notification_template_big_media_custom = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int notification_template_big_media_narrow = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int notification_template_big_media_narrow_custom = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int notification_template_custom_big = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int notification_template_icon_group = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int notification_template_lines_media = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int notification_template_media = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int notification_template_media_custom = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int notification_template_part_chronometer = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int notification_template_part_time = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int OptionaleAbholangabenViewLayout = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int overflowactionbar_item = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int ReloadSendscreenViewLayout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int spinneritem = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int SpulenScanViewLayout = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int SpulenUebersicht_ListItem = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int SpulenUebersicht_ListItemHeader = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int SpulenUebersichtViewLayout = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int StartViewLayout = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int zxingscanneractivitylayout = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int zxingscannerfragmentlayout = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int AbholangabenView = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int AbholanschriftView = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int FreimeldungenView = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int freimeldungsendenview = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int KundennummerView = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int kunststoffspuleviewlayout = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int LoadErrorView = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int loadscreen = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int login_view = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int LoginHelpView = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int MainHelpView = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int ManuelleAuswahlView = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int manuellespulennummereingabeviewlayout = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int OptionaleAbholangabenView = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int RefreshKundendatenView = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int spule_scan_view = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int spulenuebersicht = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int spulenuebersicht_liste_element = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int start = 2130903099;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f080010
			public const int Abbrechen = 2131230736;
			
			// aapt resource value: 0x7f08006f
			public const int AbholangabenActionBarTitle = 2131230831;
			
			// aapt resource value: 0x7f08000a
			public const int AbholangabenHelpViewController_Text = 2131230730;
			
			// aapt resource value: 0x7f080062
			public const int AbholanschriftActionBarTitle = 2131230818;
			
			// aapt resource value: 0x7f080009
			public const int AbholanschriftHelpViewController_Text = 2131230729;
			
			// aapt resource value: 0x7f08001a
			public const int AktuelleFreimeldungGefundenMessage = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int AktuelleFreimeldungGefundenMessageButton1 = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int AktuelleFreimeldungGefundenMessageButton2 = 2131230748;
			
			// aapt resource value: 0x7f080019
			public const int AktuelleFreimeldungGefundenMessageTitle = 2131230745;
			
			// aapt resource value: 0x7f08001e
			public const int AktuelleFreimeldungLoeschenMessage = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int AktuelleFreimeldungLoeschenMessageButton1 = 2131230751;
			
			// aapt resource value: 0x7f08001d
			public const int AktuelleFreimeldungLoeschenMessageTitle = 2131230749;
			
			// aapt resource value: 0x7f080003
			public const int ApplicationName = 2131230723;
			
			// aapt resource value: 0x7f080016
			public const int DatenschutzMissingMessage = 2131230742;
			
			// aapt resource value: 0x7f080015
			public const int DatenschutzMissingMessageTitle = 2131230741;
			
			// aapt resource value: 0x7f080039
			public const int FalscheSpulenAnzahlMessage = 2131230777;
			
			// aapt resource value: 0x7f080038
			public const int FalscheSpulenAnzahlMessageTitle = 2131230776;
			
			// aapt resource value: 0x7f080031
			public const int FreimeldungWirklichSendenMessage = 2131230769;
			
			// aapt resource value: 0x7f080030
			public const int FreimeldungWirklichSendenMessageTitle = 2131230768;
			
			// aapt resource value: 0x7f080058
			public const int FreimeldungenActionBarTitle = 2131230808;
			
			// aapt resource value: 0x7f080002
			public const int Hello = 2131230722;
			
			// aapt resource value: 0x7f080005
			public const int HelpViewController_BackButtonTitle = 2131230725;
			
			// aapt resource value: 0x7f080004
			public const int HelpViewController_Title = 2131230724;
			
			// aapt resource value: 0x7f080042
			public const int KeineKamaraErrorMessage = 2131230786;
			
			// aapt resource value: 0x7f080041
			public const int KeineKamaraErrorMessageTitle = 2131230785;
			
			// aapt resource value: 0x7f08005c
			public const int KundennummerActionBarTitle = 2131230812;
			
			// aapt resource value: 0x7f080008
			public const int KundennummerHelpViewController_Text = 2131230728;
			
			// aapt resource value: 0x7f080026
			public const int KundenummerWechselnMessage = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int KundenummerWechselnMessageButton1 = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int KundenummerWechselnMessageButton2 = 2131230760;
			
			// aapt resource value: 0x7f080025
			public const int KundenummerWechselnMessageTitle = 2131230757;
			
			// aapt resource value: 0x7f080091
			public const int KunststoffspuleActionBarTitle = 2131230865;
			
			// aapt resource value: 0x7f08000e
			public const int KunststoffspuleHelpViewController_Text = 2131230734;
			
			// aapt resource value: 0x7f080048
			public const int LoadscreenViewFreimeldungStarten = 2131230792;
			
			// aapt resource value: 0x7f080047
			public const int LoadscreenViewQUALANORMessage = 2131230791;
			
			// aapt resource value: 0x7f080046
			public const int LoadscreenViewStatusMessageError = 2131230790;
			
			// aapt resource value: 0x7f080045
			public const int LoadscreenViewStatusText = 2131230789;
			
			// aapt resource value: 0x7f08004b
			public const int LoginActionBarTitle = 2131230795;
			
			// aapt resource value: 0x7f08004e
			public const int LoginButtonText = 2131230798;
			
			// aapt resource value: 0x7f08004c
			public const int LoginEmailEditHintText = 2131230796;
			
			// aapt resource value: 0x7f080006
			public const int LoginHelpViewController_Text = 2131230726;
			
			// aapt resource value: 0x7f08004f
			public const int LoginHelpViewHelpText1 = 2131230799;
			
			// aapt resource value: 0x7f080051
			public const int LoginHelpViewHelpText2 = 2131230801;
			
			// aapt resource value: 0x7f080050
			public const int LoginHelpViewLoginButtonText = 2131230800;
			
			// aapt resource value: 0x7f080052
			public const int LoginHelpViewRegistrationButtonText = 2131230802;
			
			// aapt resource value: 0x7f080018
			public const int LoginKeineInternetverbindungMessage = 2131230744;
			
			// aapt resource value: 0x7f080017
			public const int LoginKeineInternetverbindungMessageTitle = 2131230743;
			
			// aapt resource value: 0x7f08004d
			public const int LoginPasswordEditText = 2131230797;
			
			// aapt resource value: 0x7f08008b
			public const int ManuelleAuswahlActionBarTitle = 2131230859;
			
			// aapt resource value: 0x7f08008e
			public const int ManuelleSpulennummerActionBarTitle = 2131230862;
			
			// aapt resource value: 0x7f08000d
			public const int ManuelleSpulennummerHelpViewController_Text = 2131230733;
			
			// aapt resource value: 0x7f08000f
			public const int OK = 2131230735;
			
			// aapt resource value: 0x7f080079
			public const int OptionaleAbholangabenActionBarTitle = 2131230841;
			
			// aapt resource value: 0x7f08000b
			public const int OptionaleAbholangabenHelpViewController_Text = 2131230731;
			
			// aapt resource value: 0x7f080024
			public const int RefreshKeineInternetverbindungMessage = 2131230756;
			
			// aapt resource value: 0x7f080023
			public const int RefreshKeineInternetverbindungMessageTitle = 2131230755;
			
			// aapt resource value: 0x7f08003d
			public const int SendenKeineInternetverbindungMessage = 2131230781;
			
			// aapt resource value: 0x7f08003c
			public const int SendenKeineInternetverbindungMessageTitle = 2131230780;
			
			// aapt resource value: 0x7f080034
			public const int SpuleBereitsErfasstMessage = 2131230772;
			
			// aapt resource value: 0x7f080033
			public const int SpuleBereitsErfasstMessageTitle = 2131230771;
			
			// aapt resource value: 0x7f08002e
			public const int SpuleLoeschenMessage = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int SpuleLoeschenMessageButton1 = 2131230767;
			
			// aapt resource value: 0x7f08002d
			public const int SpuleLoeschenMessageTitle = 2131230765;
			
			// aapt resource value: 0x7f080096
			public const int SpulenScanActionBarTitle = 2131230870;
			
			// aapt resource value: 0x7f08000c
			public const int SpulenUebersichtHelpViewController_Text = 2131230732;
			
			// aapt resource value: 0x7f080083
			public const int SpulenuebersichtActionBarTitle = 2131230851;
			
			// aapt resource value: 0x7f080053
			public const int StartActionBarTitle = 2131230803;
			
			// aapt resource value: 0x7f080007
			public const int StartHelpViewController_Text = 2131230727;
			
			// aapt resource value: 0x7f08002c
			public const int UngueltigeAngabenMessage = 2131230764;
			
			// aapt resource value: 0x7f08002b
			public const int UngueltigeAngabenMessageTitle = 2131230763;
			
			// aapt resource value: 0x7f08003b
			public const int UngueltigeAnzahlSpulenMessage = 2131230779;
			
			// aapt resource value: 0x7f08003a
			public const int UngueltigeAnzahlSpulenMessageTitle = 2131230778;
			
			// aapt resource value: 0x7f080040
			public const int UngueltigeClientVersionMessage = 2131230784;
			
			// aapt resource value: 0x7f08003f
			public const int UngueltigeClientVersionMessageTitle = 2131230783;
			
			// aapt resource value: 0x7f080012
			public const int UngueltigeEMailAdresseMessage = 2131230738;
			
			// aapt resource value: 0x7f080011
			public const int UngueltigeEMailAdresseMessageTitle = 2131230737;
			
			// aapt resource value: 0x7f08002a
			public const int UngueltigePlzMessage = 2131230762;
			
			// aapt resource value: 0x7f080029
			public const int UngueltigePlzMessageTitle = 2131230761;
			
			// aapt resource value: 0x7f080036
			public const int UngueltigeSpulennummerMessage = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int UngueltigeSpulennummerMessageButton1 = 2131230775;
			
			// aapt resource value: 0x7f08003e
			public const int UngueltigeSpulennummerMessageButton2 = 2131230782;
			
			// aapt resource value: 0x7f080035
			public const int UngueltigeSpulennummerMessageTitle = 2131230773;
			
			// aapt resource value: 0x7f080014
			public const int UngueltigerBenutzernameMessage = 2131230740;
			
			// aapt resource value: 0x7f080013
			public const int UngueltigerBenutzernameMessageTitle = 2131230739;
			
			// aapt resource value: 0x7f080022
			public const int WirklichAbmeldenButton1 = 2131230754;
			
			// aapt resource value: 0x7f080021
			public const int WirklichAbmeldenMessage = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int WirklichAbmeldenMessageTitle = 2131230752;
			
			// aapt resource value: 0x7f080032
			public const int WirklichSendenButton1 = 2131230770;
			
			// aapt resource value: 0x7f080072
			public const int abholangabenViewBisLabelTextView = 2131230834;
			
			// aapt resource value: 0x7f080074
			public const int abholangabenViewFrLabelTextView = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int abholangabenViewLadeHileVorhandenLabelTextView = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int abholangabenViewLadeHileVorhandenTextTextView = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int abholangabenViewLadehilfevorhandenJaRadiobutton = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int abholangabenViewLadehilfevorhandenNeinRadiobutton = 2131230840;
			
			// aapt resource value: 0x7f080070
			public const int abholangabenViewMoBisDoLabelTextView = 2131230832;
			
			// aapt resource value: 0x7f080073
			public const int abholangabenViewUhrLabelTextView = 2131230835;
			
			// aapt resource value: 0x7f080071
			public const int abholangabenViewVonLabelTextView = 2131230833;
			
			// aapt resource value: 0x7f080068
			public const int abholanschriftViewFirmaLabelTextview = 2131230824;
			
			// aapt resource value: 0x7f08006a
			public const int abholanschriftViewLandLabelTextview = 2131230826;
			
			// aapt resource value: 0x7f080066
			public const int abholanschriftViewLandSpinnerText = 2131230822;
			
			// aapt resource value: 0x7f08006c
			public const int abholanschriftViewOrtLabelTextview = 2131230828;
			
			// aapt resource value: 0x7f080067
			public const int abholanschriftViewOrtSpinnerText = 2131230823;
			
			// aapt resource value: 0x7f08006b
			public const int abholanschriftViewPlzLabelTextview = 2131230827;
			
			// aapt resource value: 0x7f08006d
			public const int abholanschriftViewSpeichernButton = 2131230829;
			
			// aapt resource value: 0x7f080064
			public const int abholanschriftViewSpinnerLabel2Text = 2131230820;
			
			// aapt resource value: 0x7f080063
			public const int abholanschriftViewSpinnerLabelText = 2131230819;
			
			// aapt resource value: 0x7f080065
			public const int abholanschriftViewSpinnerText = 2131230821;
			
			// aapt resource value: 0x7f080069
			public const int abholanschriftViewStrasseLabelTextview = 2131230825;
			
			// aapt resource value: 0x7f08006e
			public const int abholanschrift_neue_gespeicherte_kunden_abholdaten_label = 2131230830;
			
			// aapt resource value: 0x7f080001
			public const int actionbar_activity_not_found = 2131230721;
			
			// aapt resource value: 0x7f08009a
			public const int freimeldungSenden_status_message_textview = 2131230874;
			
			// aapt resource value: 0x7f08005a
			public const int freimeldungenUebersichtAnzahlLabelTextview = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public const int freimeldungenUebersichtBeschreinungTextview = 2131230811;
			
			// aapt resource value: 0x7f080059
			public const int freimeldungenUebersichtSendenButton = 2131230809;
			
			// aapt resource value: 0x7f080060
			public const int kundennummerViewAktualisierenButton = 2131230816;
			
			// aapt resource value: 0x7f08005d
			public const int kundennummerViewBeschreibungText = 2131230813;
			
			// aapt resource value: 0x7f08005f
			public const int kundennummerViewFreimeldungStartenButton = 2131230815;
			
			// aapt resource value: 0x7f08005e
			public const int kundennummerViewSpinnerText = 2131230814;
			
			// aapt resource value: 0x7f080092
			public const int kunststoffspuleSpinnerViewLabel = 2131230866;
			
			// aapt resource value: 0x7f080094
			public const int kunststoffspuleViewAnzahlEditText = 2131230868;
			
			// aapt resource value: 0x7f080093
			public const int kunststoffspuleViewAnzahlLabel = 2131230867;
			
			// aapt resource value: 0x7f080095
			public const int kunststoffspuleViewSpeichernButton = 2131230869;
			
			// aapt resource value: 0x7f080049
			public const int loadError_view_button = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int loadError_view_text = 2131230794;
			
			// aapt resource value: 0x7f08008d
			public const int manuelleAuswahlViewKunststoffspuleButton = 2131230861;
			
			// aapt resource value: 0x7f08008c
			public const int manuelleAuswahlViewSpulennummerButton = 2131230860;
			
			// aapt resource value: 0x7f08008f
			public const int manuelleSpulennummerViewLabel = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int manuelleSpulennummerViewSpeichernButton = 2131230864;
			
			// aapt resource value: 0x7f080044
			public const int optional = 2131230788;
			
			// aapt resource value: 0x7f080080
			public const int optionaleAbholangabenAbholterminLabel1 = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int optionaleAbholangabenAbholterminLabel2 = 2131230849;
			
			// aapt resource value: 0x7f08007f
			public const int optionaleAbholangabenAbholterminTextLabel = 2131230847;
			
			// aapt resource value: 0x7f080082
			public const int optionaleAbholangabenDatePickerKeinDatumButton = 2131230850;
			
			// aapt resource value: 0x7f08007c
			public const int optionaleAbholangabenViewAnsprechpartnerLabel = 2131230844;
			
			// aapt resource value: 0x7f08007b
			public const int optionaleAbholangabenViewBemerkungenLabel = 2131230843;
			
			// aapt resource value: 0x7f08007d
			public const int optionaleAbholangabenViewRufnummerLabel1 = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int optionaleAbholangabenViewRufnummerLabel2 = 2131230846;
			
			// aapt resource value: 0x7f08007a
			public const int optionaleAbholangabenViewUeberspringenButton = 2131230842;
			
			// aapt resource value: 0x7f080043
			public const int pflichtfeld = 2131230787;
			
			// aapt resource value: 0x7f080061
			public const int refreshKundenstammdaten_status_message_textview = 2131230817;
			
			// aapt resource value: 0x7f080098
			public const int spulenScanManuelleEingabeButton = 2131230872;
			
			// aapt resource value: 0x7f080099
			public const int spulenScanSendenButton = 2131230873;
			
			// aapt resource value: 0x7f080097
			public const int spulenScanSpulenanzahlTextview = 2131230871;
			
			// aapt resource value: 0x7f080088
			public const int spulenaLabelKunststoffSplListPart1View = 2131230856;
			
			// aapt resource value: 0x7f080089
			public const int spulenaLabelKunststoffSplListPart2View = 2131230857;
			
			// aapt resource value: 0x7f080087
			public const int spulenaLabelNumerischeSplListView = 2131230855;
			
			// aapt resource value: 0x7f08008a
			public const int spulenanzahlTextView = 2131230858;
			
			// aapt resource value: 0x7f080085
			public const int spulenuebersichtViewManuelleEingabeButton = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int spulenuebersichtViewSendenButton = 2131230854;
			
			// aapt resource value: 0x7f080084
			public const int spulenuebersichtViewSpulenanzahlTextview = 2131230852;
			
			// aapt resource value: 0x7f080056
			public const int startViewFreimeldungFortsetzenButton = 2131230806;
			
			// aapt resource value: 0x7f080054
			public const int startViewLoginText = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int startViewNewFreimeldungButton = 2131230805;
			
			// aapt resource value: 0x7f080057
			public const int startViewNichtGesendeteFreimeldungenButton = 2131230807;
			
			// aapt resource value: 0x7f080000
			public const int status_bar_notification_info_overflow = 2131230720;
			
			// aapt resource value: 0x7f08009b
			public const int abbrechen_title = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public const int abholangaben_help_body = 2131230876;
			
			// aapt resource value: 0x7f08009d
			public const int Abholangaben_Title = 2131230877;
			
			// aapt resource value: 0x7f08009e
			public const int abholanschrift_help_body = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int Abholanschrift_Title = 2131230879;
			
			// aapt resource value: 0x7f0800a0
			public const int abholanschriftViewFirmaOptionalHint = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int abk_actionbar_start_title = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public const int actionbar_spulenuebersicht_title = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int aktuelle_freimeldung_bearbeiten_button = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public const int aktuelle_freimeldung_loeschen_button = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int aktuelle_freimeldung_message = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public const int aktuelle_freimeldung_title = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int falsche_spulenanzahl_message = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int falsche_spulenanzahl_title = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int falsche_spulenanzahl_zu_viele_message = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int falsche_spulenanzahl_zu_viele_title = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int freimeldung_senden_button = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int freimeldung_senden_keine_verbindung_message = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int freimeldung_senden_keine_verbindung_title = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int freimeldung_senden_main_menu_button = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int freimeldung_senden_message = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int freimeldung_senden_title = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int freimeldungen_title = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int geloeschte_freimeldung_message = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int geloeschte_freimeldung_senden_button = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int geloeschte_freimeldung_title = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int kundennummer_help_body = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public const int kundennummer_wechseln_message = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int kundennummer_wechseln_negative_button = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int kundennummer_wechseln_positive_button = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int kundennummer_wechseln_title = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int KundennummerActionbarTitle = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int kunststoffspule_help_body = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int kunststoffspuleActivity_title = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int loadscreen_error_message = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int loadscreen_status_login = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int login_action_bar_title = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int login_help_body = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int login_help_titel = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int login_keine_verbindung_message = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int login_keine_verbindung_title = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int ManuelleAuswahlActionbarTitle = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int manuelleSpuleActivity_title = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int manuelleSpulennummer_help_body = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int missing_datenschutz_message = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int missing_datenschutz_title = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int ok_title = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int optionaleAbholangaben_help_body = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int OptionaleAbholangabenActionbarTitle = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int OptionaleAbholangabenDatePickerDialogCancelButton = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int RefreshKundendatenViewStatusMessageNoText = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int RefreshKundendatenViewStatusMessageYesText = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int request_keine_verbindung_message = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int request_keine_verbindung_title = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int spule_action_bar_title = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int spule_bereits_erfasst_message = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int spule_bereits_erfasst_title = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int spule_entfernungs_angabe = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int spule_loeschen_button = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int spule_loeschen_message = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int spule_loeschen_title = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int spulenuebersicht_anzahl_spulen_format = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int spulenuebersicht_help_body = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int SpulenUebersicht_ListElementKupferspulenAnzahlFormat = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int SpulenUebersicht_ListElementKupferspulenArtikelnummerFormat = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int SpulenUebersicht_ListElementSpulennummerFormat = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int spulenuebersichtViewSpulenScannenButton = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int start_help_body = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int startViewFreimeldungLoeschenButton = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public const int ungueltige_client_version_message = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int ungueltige_client_version_title = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int ungueltige_e_mail_adresse_message = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int ungueltige_e_mail_adresse_title = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int ungueltige_email_message = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public const int ungueltige_email_title = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int ungueltige_nummer_message = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int ungueltige_nummer_title = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int ungueltige_plz_message = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int ungueltige_plz_title = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public const int ungueltiger_benutzername_message = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int ungueltiger_benutzername_title = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int wirklich_abmelden_button = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int wirklich_abmelden_message = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int wirklich_abmelden_title = 2131230958;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f050005
			public const int TextAppearance_Compat_Notification = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int TextAppearance_Compat_Notification_Info = 2131034118;
			
			// aapt resource value: 0x7f050000
			public const int TextAppearance_Compat_Notification_Info_Media = 2131034112;
			
			// aapt resource value: 0x7f05000b
			public const int TextAppearance_Compat_Notification_Line2 = 2131034123;
			
			// aapt resource value: 0x7f050004
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131034116;
			
			// aapt resource value: 0x7f050001
			public const int TextAppearance_Compat_Notification_Media = 2131034113;
			
			// aapt resource value: 0x7f050007
			public const int TextAppearance_Compat_Notification_Time = 2131034119;
			
			// aapt resource value: 0x7f050002
			public const int TextAppearance_Compat_Notification_Time_Media = 2131034114;
			
			// aapt resource value: 0x7f050008
			public const int TextAppearance_Compat_Notification_Title = 2131034120;
			
			// aapt resource value: 0x7f050003
			public const int TextAppearance_Compat_Notification_Title_Media = 2131034115;
			
			// aapt resource value: 0x7f050009
			public const int Widget_Compat_NotificationActionContainer = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int Widget_Compat_NotificationActionText = 2131034122;
			
			// aapt resource value: 0x7f05000c
			public const int actionbar = 2131034124;
			
			// aapt resource value: 0x7f05000f
			public const int actionbarhomeitem = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int actionbarhomelogo = 2131034128;
			
			// aapt resource value: 0x7f05000d
			public const int actionbaritem = 2131034125;
			
			// aapt resource value: 0x7f050011
			public const int actionbarprogressbar = 2131034129;
			
			// aapt resource value: 0x7f05000e
			public const int clearbutton = 2131034126;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x7f010000,0x7f010001,0x7f010002,0x7f010003,0x7f010004,0x7f010005 }
			public static int[] FontFamily = new int[] {
				2130771968,
				2130771969,
				2130771970,
				2130771971,
				2130771972,
				2130771973};
			
			// aapt resource value: 0
			public const int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 3
			public const int FontFamily_fontProviderCerts = 3;
			
			// aapt resource value: 4
			public const int FontFamily_fontProviderFetchStrategy = 4;
			
			// aapt resource value: 5
			public const int FontFamily_fontProviderFetchTimeout = 5;
			
			// aapt resource value: 1
			public const int FontFamily_fontProviderPackage = 1;
			
			// aapt resource value: 2
			public const int FontFamily_fontProviderQuery = 2;
			
			// aapt resource value: { 0x7f010006,0x7f010007,0x7f010008 }
			public static int[] FontFamilyFont = new int[] {
				2130771974,
				2130771975,
				2130771976};
			
			// aapt resource value: 1
			public const int FontFamilyFont_font = 1;
			
			// aapt resource value: 0
			public const int FontFamilyFont_fontStyle = 0;
			
			// aapt resource value: 2
			public const int FontFamilyFont_fontWeight = 2;
			
			// aapt resource value: { 0x7f010009,0x7f01000a,0x7f01000b,0x7f01000c,0x7f01000d,0x7f01000e,0x7f01000f,0x7f010010 }
			public static int[] actionbar = new int[] {
				2130771977,
				2130771978,
				2130771979,
				2130771980,
				2130771981,
				2130771982,
				2130771983,
				2130771984};
			
			// aapt resource value: 3
			public const int actionbar_background = 3;
			
			// aapt resource value: 4
			public const int actionbar_background_item = 4;
			
			// aapt resource value: 6
			public const int actionbar_is_bottom = 6;
			
			// aapt resource value: 7
			public const int actionbar_light_icons = 7;
			
			// aapt resource value: 2
			public const int actionbar_separator = 2;
			
			// aapt resource value: 5
			public const int actionbar_theme = 5;
			
			// aapt resource value: 0
			public const int actionbar_title = 0;
			
			// aapt resource value: 1
			public const int actionbar_title_color = 1;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
