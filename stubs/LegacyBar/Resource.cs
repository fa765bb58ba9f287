// Stand-in for the LegacyBar library's Resource class: the fields the app's Resource.Designer.cs
// (UpdateIdValues) assigns; the library has no resources of its own on the console device.
namespace LegacyBar.Library
{
    public class Resource
    {
        public class Attribute
        {
            public static int background;
            public static int background_item;
            public static int font;
            public static int fontProviderAuthority;
            public static int fontProviderCerts;
            public static int fontProviderFetchStrategy;
            public static int fontProviderFetchTimeout;
            public static int fontProviderPackage;
            public static int fontProviderQuery;
            public static int fontStyle;
            public static int fontWeight;
            public static int is_bottom;
            public static int light_icons;
            public static int separator;
            public static int theme;
            public static int title;
            public static int title_color;
        }
        public class Boolean
        {
            public static int abc_action_bar_embed_tabs;
        }
        public class Color
        {
            public static int Red;
            public static int actionbar_accentcolor_black;
            public static int actionbar_accentcolor_blue;
            public static int actionbar_accentcolor_darkgray;
            public static int actionbar_accentcolor_lightgray;
            public static int actionbar_background_end;
            public static int actionbar_background_end_alt;
            public static int actionbar_background_item_pressed_end;
            public static int actionbar_background_item_pressed_end_alt;
            public static int actionbar_background_item_pressed_start;
            public static int actionbar_background_item_pressed_start_alt;
            public static int actionbar_background_start;
            public static int actionbar_background_start_alt;
            public static int actionbar_maincolor_black;
            public static int actionbar_maincolor_blue;
            public static int actionbar_maincolor_darkgray;
            public static int actionbar_maincolor_lightgray;
            public static int actionbar_pressedcolor_black;
            public static int actionbar_pressedcolor_blue;
            public static int actionbar_pressedcolor_darkgray;
            public static int actionbar_pressedcolor_lightgray;
            public static int actionbar_separator;
            public static int actionbar_separator_alt;
            public static int actionbar_separator_black;
            public static int actionbar_separator_blue;
            public static int actionbar_separator_darkgray;
            public static int actionbar_separator_lightgray;
            public static int actionbar_title;
            public static int actionbar_title_alt;
            public static int actionbar_title_black;
            public static int actionbar_title_blue;
            public static int actionbar_title_darkgray;
            public static int actionbar_title_lightgray;
            public static int black;
            public static int blue;
            public static int bottomactionbar_background_end;
            public static int bottomactionbar_background_item_pressed_end;
            public static int bottomactionbar_background_item_pressed_start;
            public static int bottomactionbar_background_start;
            public static int bottomactionbar_maincolor_black;
            public static int bottomactionbar_maincolor_blue;
            public static int bottomactionbar_maincolor_darkgray;
            public static int bottomactionbar_maincolor_lightgray;
            public static int bottomactionbar_pressedcolor_black;
            public static int bottomactionbar_pressedcolor_blue;
            public static int bottomactionbar_pressedcolor_darkgray;
            public static int bottomactionbar_pressedcolor_lightgray;
            public static int bottomactionbar_separator;
            public static int bottomactionbar_title;
            public static int green;
            public static int grey;
            public static int notification_action_color_filter;
            public static int notification_icon_bg_color;
            public static int notification_material_background_media_default_color;
            public static int pager_black;
            public static int pager_blue;
            public static int pager_darkgray;
            public static int pager_lightgray;
            public static int primary_text_default_material_dark;
            public static int red;
            public static int ripple_material_light;
            public static int secondary_text_default_material_dark;
            public static int secondary_text_default_material_light;
            public static int white;
            public static int yellow;
        }
        public class Dimension
        {
            public static int actionbar_accentheight;
            public static int actionbar_height;
            public static int actionbar_home_item_width;
            public static int actionbar_item_height;
            public static int actionbar_item_height_over;
            public static int actionbar_item_height_overflow;
            public static int actionbar_item_width;
            public static int compat_button_inset_horizontal_material;
            public static int compat_button_inset_vertical_material;
            public static int compat_button_padding_horizontal_material;
            public static int compat_button_padding_vertical_material;
            public static int compat_control_corner_material;
            public static int notification_action_icon_size;
            public static int notification_action_text_size;
            public static int notification_big_circle_margin;
            public static int notification_content_margin_start;
            public static int notification_large_icon_height;
            public static int notification_large_icon_width;
            public static int notification_main_column_padding_top;
            public static int notification_media_narrow_margin;
            public static int notification_right_icon_size;
            public static int notification_right_side_padding_top;
            public static int notification_small_icon_background_padding;
            public static int notification_small_icon_size_as_large;
            public static int notification_subtext_size;
            public static int notification_top_pad;
            public static int notification_top_pad_large_text;
        }
        public class Drawable
        {
            public static int actionbar_back_indicator;
            public static int actionbar_back_indicator_dark;
            public static int actionbar_background;
            public static int actionbar_background_alt;
            public static int actionbar_background_black;
            public static int actionbar_background_blue;
            public static int actionbar_background_darkgray;
            public static int actionbar_background_lightgray;
            public static int actionbar_btn;
            public static int actionbar_btn_alt;
            public static int actionbar_btn_black;
            public static int actionbar_btn_blue;
            public static int actionbar_btn_darkgray;
            public static int actionbar_btn_lightgray;
            public static int actionbar_btn_normal;
            public static int actionbar_btn_normal_alt;
            public static int actionbar_btn_pressed;
            public static int actionbar_btn_pressed_alt;
            public static int bottomactionbar_background;
            public static int bottomactionbar_background_black;
            public static int bottomactionbar_background_blue;
            public static int bottomactionbar_background_darkgray;
            public static int bottomactionbar_background_lightgray;
            public static int bottomactionbar_btn;
            public static int bottomactionbar_btn_black;
            public static int bottomactionbar_btn_blue;
            public static int bottomactionbar_btn_darkgray;
            public static int bottomactionbar_btn_lightgray;
            public static int bottomactionbar_btn_normal;
            public static int bottomactionbar_btn_pressed;
            public static int dropdown_btn_holo_dark;
            public static int dropdown_btn_holo_light;
            public static int dropdown_disabled_holo_dark;
            public static int dropdown_disabled_holo_light;
            public static int dropdown_focused_holo_dark;
            public static int dropdown_focused_holo_light;
            public static int dropdown_normal_holo_dark;
            public static int dropdown_normal_holo_light;
            public static int dropdown_pressed_holo_dark;
            public static int dropdown_pressed_holo_light;
            public static int ic_action_overflow;
            public static int ic_action_overflow_dark;
            public static int notification_action_background;
            public static int notification_bg;
            public static int notification_bg_low;
            public static int notification_bg_low_normal;
            public static int notification_bg_low_pressed;
            public static int notification_bg_normal;
            public static int notification_bg_normal_pressed;
            public static int notification_icon_background;
            public static int notification_template_icon_bg;
            public static int notification_template_icon_low_bg;
            public static int notification_tile_bg;
            public static int notify_panel_notification_icon_bg;
        }
        public class Id
        {
            public static int action0;
            public static int action_container;
            public static int action_divider;
            public static int action_image;
            public static int action_text;
            public static int actionbar_actions;
            public static int actionbar_home;
            public static int actionbar_home_bg;
            public static int actionbar_home_btn;
            public static int actionbar_home_is_back;
            public static int actionbar_home_logo;
            public static int actionbar_item;
            public static int actionbar_progress;
            public static int actionbar_spinner;
            public static int actionbar_title;
            public static int actionbar_title_layout;
            public static int actions;
            public static int async;
            public static int blocking;
            public static int cancel_action;
            public static int chronometer;
            public static int custom;
            public static int end_padder;
            public static int forever;
            public static int holo_black;
            public static int holo_blue;
            public static int holo_gray;
            public static int holo_light;
            public static int icon;
            public static int icon_group;
            public static int info;
            public static int italic;
            public static int line1;
            public static int line3;
            public static int media_actions;
            public static int normal;
            public static int notification_background;
            public static int notification_main_column;
            public static int notification_main_column_container;
            public static int overflow_spinner;
            public static int right_icon;
            public static int right_side;
            public static int screen;
            public static int status_bar_latest_event_content;
            public static int text;
            public static int text2;
            public static int time;
            public static int title;
        }
        public class Integer
        {
            public static int cancel_button_image_alpha;
            public static int status_bar_notification_info_maxnum;
        }
        public class Layout
        {
            public static int actionbar;
            public static int actionbar_item;
            public static int blankspinner;
            public static int notification_action;
            public static int notification_action_tombstone;
            public static int notification_media_action;
            public static int notification_media_cancel_action;
            public static int notification_template_big_media;
            public static int notification_template_big_media_custom;
            public static int notification_template_big_media_narrow;
            public static int notification_template_big_media_narrow_custom;
            public static int notification_template_custom_big;
            public static int notification_template_icon_group;
            public static int notification_template_lines_media;
            public static int notification_template_media;
            public static int notification_template_media_custom;
            public static int notification_template_part_chronometer;
            public static int notification_template_part_time;
            public static int overflowactionbar_item;
            public static int spinneritem;
        }
        public class String
        {
            public static int actionbar_activity_not_found;
            public static int status_bar_notification_info_overflow;
        }
        public class Style
        {
            public static int TextAppearance_Compat_Notification;
            public static int TextAppearance_Compat_Notification_Info;
            public static int TextAppearance_Compat_Notification_Info_Media;
            public static int TextAppearance_Compat_Notification_Line2;
            public static int TextAppearance_Compat_Notification_Line2_Media;
            public static int TextAppearance_Compat_Notification_Media;
            public static int TextAppearance_Compat_Notification_Time;
            public static int TextAppearance_Compat_Notification_Time_Media;
            public static int TextAppearance_Compat_Notification_Title;
            public static int TextAppearance_Compat_Notification_Title_Media;
            public static int Widget_Compat_NotificationActionContainer;
            public static int Widget_Compat_NotificationActionText;
            public static int actionbar;
            public static int actionbarhomeitem;
            public static int actionbarhomelogo;
            public static int actionbaritem;
            public static int actionbarprogressbar;
            public static int clearbutton;
        }
        public class Styleable
        {
            public static int[] FontFamily;
            public static int FontFamily_fontProviderAuthority;
            public static int FontFamily_fontProviderCerts;
            public static int FontFamily_fontProviderFetchStrategy;
            public static int FontFamily_fontProviderFetchTimeout;
            public static int FontFamily_fontProviderPackage;
            public static int FontFamily_fontProviderQuery;
            public static int[] FontFamilyFont;
            public static int FontFamilyFont_font;
            public static int FontFamilyFont_fontStyle;
            public static int FontFamilyFont_fontWeight;
            public static int[] actionbar;
            public static int actionbar_background;
            public static int actionbar_background_item;
            public static int actionbar_is_bottom;
            public static int actionbar_light_icons;
            public static int actionbar_separator;
            public static int actionbar_theme;
            public static int actionbar_title;
            public static int actionbar_title_color;
        }
    }
}
