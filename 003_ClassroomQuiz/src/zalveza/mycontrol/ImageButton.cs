/*
 * A WPF button that stores four background image paths, one each for normal, mouse-over,
 * mouse-down and disabled states. They can be set directly or built from a JSON item: a non-empty
 * ResName gives a labelled button with the item's IconUrl for all four states, and an empty
 * ResName gives a fixed-label button with a plus-sign image pair.
 */
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json.Linq;

namespace zalveza.mycontrol
{
    /// <summary>
    /// 功能：可以灵活指定Normal,Mouseover,Mousedown,Disabled四种状态下背景图片的按钮类
    /// </summary>
    public class ImageButton:Button
    {
		/// <summary>
		/// Each property is a string path with a null default. The class only stores the paths as
		/// dependency properties so they can be set in XAML or bound; nothing here loads the
		/// images.
		/// </summary>
		public static readonly DependencyProperty NormalBackgroundImageProperty = DependencyProperty.Register("NormalBackgroundImage", typeof(string), typeof(ImageButton),new PropertyMetadata(null));
		public static readonly DependencyProperty MouseoverBackgroundImageProperty = DependencyProperty.Register("MouseoverBackgroundImage", typeof(string), typeof(ImageButton), new PropertyMetadata(null));
		public static readonly DependencyProperty MousedownBackgroundImageProperty = DependencyProperty.Register("MousedownBackgroundImage", typeof(string), typeof(ImageButton), new PropertyMetadata(null));
		public static readonly DependencyProperty DisabledBackgroundImageProperty = DependencyProperty.Register("DisabledBackgroundImage", typeof(string), typeof(ImageButton), new PropertyMetadata(null));

		public string NormalBackgroundImage
		{
			get { return (string)GetValue(NormalBackgroundImageProperty); }
			set { SetValue(NormalBackgroundImageProperty, value); }
		}

		public string MouseoverBackgroundImage
		{
			get { return (string)GetValue(MouseoverBackgroundImageProperty); }
			set { SetValue(MouseoverBackgroundImageProperty, value); }
		}

		public string MousedownBackgroundImage
		{
			get { return (string)GetValue(MousedownBackgroundImageProperty); }
			set { SetValue(MousedownBackgroundImageProperty, value); }
		}

		public string DisabledBackgroundImage
		{
			get { return (string)GetValue(DisabledBackgroundImageProperty); }
			set { SetValue(DisabledBackgroundImageProperty, value); }
        }

        public ImageButton()
        {
        }
        /// <summary>
        /// The item must contain ResName, and IconUrl when ResName is non-empty. A missing key
        /// makes ToString throw from this constructor, because the JObject indexer returns null.
        /// </summary>
        public ImageButton(JObject item)
        {
            if (item["ResName"].ToString().Trim() != "")
            {
                this.Content = (item["ResName"]).ToString();
                this.NormalBackgroundImage = item["IconUrl"].ToString();
                // The same IconUrl is used for all four states, so a button built from a resource
                // item looks the same when hovered, pressed or disabled.
                this.MouseoverBackgroundImage = item["IconUrl"].ToString();
                this.MousedownBackgroundImage = item["IconUrl"].ToString();
                this.DisabledBackgroundImage = item["IconUrl"].ToString();
            }
            else
            {
                this.Content = "本地上传";
                // This branch fixes the font size at 12 and uses the "selected" plus image for
                // mouse-over and mouse-down but the plain one for normal and disabled.
                this.FontSize = 12;
                this.NormalBackgroundImage = "skin/beike/加号.png";
                this.MouseoverBackgroundImage = "skin/beike/加号选中.png";
                this.MousedownBackgroundImage = "skin/beike/加号选中.png";
                this.DisabledBackgroundImage = "skin/beike/加号.png";
            }
        }
    }
}
