/*
 * A vertical toolbar control that shows or hides a fixed set of teaching buttons and forwards each
 * button's click to a public event that the host form subscribes to. The host chooses which
 * buttons appear through SetButtonEnabled or the per-button bool properties. Those setters also
 * decide whether the separator line above the navigation buttons is shown. The class-exam and
 * video-record clicks are blocked while BBTPublic.SingleLogin is set, and when they do fire they
 * also log a usage count on a background call. Mouse-down and mouse-up swap each button's image to
 * give pressed feedback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.tool
{
	public class ButtonGroup : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each flag mirrors the Visible state of its button, because every property setter writes
		/// both together.
		/// </summary>
		private bool _VideoRecord;
		private bool _Refresh;
		private bool _PrePage;
		private bool _NexPage;
		private bool _ClassExam;
		private bool _Magnify;
		private bool _Shrink;
		/// <summary>
		/// Toggle states that choose which image the class-exam and video-record buttons show,
		/// separate from whether those buttons are visible.
		/// </summary>
		private bool _IsClassExam = false;
		private bool _IsVideoRecord = false;

		private DevComponents.DotNetBar.ButtonX btnShrink;
		private DevComponents.DotNetBar.ButtonX btnMagnify;
		private DevComponents.DotNetBar.ButtonX btnRefresh;
		private DevComponents.DotNetBar.ButtonX btnPrePage;
		private DevComponents.DotNetBar.ButtonX btnNexPage;
		private DevComponents.DotNetBar.ButtonX btnVideoRecord;
		private System.Windows.Forms.PictureBox pictureBox2;
		public DevComponents.DotNetBar.ButtonX btnClassExam;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		public System.Windows.Forms.PictureBox pibLine;
		private System.ComponentModel.IContainer components = null;

		public ButtonGroup()
		{
			this.InitializeComponent();
		}

		private void ButtonGroup_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Resets the toolbar to show only the class-exam button, then shows each button listed.
		/// For example, a list holding Refresh and Magnify leaves class exam, refresh and magnify
		/// visible. Duplicates are harmless, and an empty list leaves only class exam. A null list,
		/// or an item that is not a boxed Buttons value, throws.
		/// </summary>
		public void SetButtonEnabled(System.Collections.ArrayList btnList)
		{
			this.VideoRecord = false;
			this.Shrink = false;
			this.Refresh = false;
			this.PrePage = false;
			this.NexPage = false;
			this.Magnify = false;

			// Set before the loop, so class exam stays visible whether or not the list names it.
			this.ClassExam = true;
			
			for (int i = 0; i < btnList.Count; i++)
			{
				switch ((ButtonGroup.Buttons)btnList[i])
				{
					case ButtonGroup.Buttons.VideoRecord:
						this.VideoRecord = true;
						break;
					case ButtonGroup.Buttons.Shrink:
						this.Shrink = true;
						break;
					case ButtonGroup.Buttons.Refresh:
						this.Refresh = true;
						break;
					case ButtonGroup.Buttons.PrePage:
						this.PrePage = true;
						break;
					case ButtonGroup.Buttons.NexPage:
						this.NexPage = true;
						break;
					case ButtonGroup.Buttons.Magnify:
						this.Magnify = true;
						break;
					case ButtonGroup.Buttons.ClassExam:
						this.ClassExam = true;
						break;
					default:
						break;
				}
			}
		}

		public bool VideoRecord
		{
			get
			{
				return _VideoRecord;
			}
			set
			{
				_VideoRecord = value;
				btnVideoRecord.Visible = value;
			}
		}

		public bool Refresh
		{
			get
			{
				return _Refresh;
			}
			set
			{
				_Refresh = value;
				btnRefresh.Visible = value;
				// The separator sits between the zoom buttons and the navigation buttons, so it is
				// shown only while refresh, previous or next page is visible. For example, hiding
				// all three while magnify stays visible hides the line.
				if (!Refresh && !PrePage && !NexPage)
				{
					pibLine.Visible = false;
				}
				else
				{
					pibLine.Visible = true;
				}
			}
		}

		public bool PrePage
		{
			get
			{
				return _PrePage;
			}
			set
			{
				_PrePage = value;
				btnPrePage.Visible = value;
				if (!Refresh && !PrePage && !NexPage)
				{
					pibLine.Visible = false;
				}
				else
				{
					pibLine.Visible = true;
				}
			}
		}

		public bool NexPage
		{
			get
			{
				return _NexPage;
			}
			set
			{
				_NexPage = value;
				btnNexPage.Visible = value;
				if (!Refresh && !PrePage && !NexPage)
				{
					pibLine.Visible = false;
				}
				else
				{
					pibLine.Visible = true;
				}
			}
		}

		public bool ClassExam
		{
			get
			{
				return _ClassExam;
			}
			set
			{
				_ClassExam = value;
				btnClassExam.Visible = value;
				// Class exam, magnify and shrink re-run the same separator check even though their
				// own value does not enter it. The VideoRecord setter does not touch the line.
				if (!Refresh && !PrePage && !NexPage)
				{
					pibLine.Visible = false;
				}
				else
				{
					pibLine.Visible = true;
				}
			}
		}

		public bool Magnify
		{
			get
			{
				return _Magnify;
			}
			set
			{
				_Magnify = value;
				btnMagnify.Visible = value;
				if (!Refresh && !PrePage && !NexPage)
				{
					pibLine.Visible = false;
				}
				else
				{
					pibLine.Visible = true;
				}
			}
		}

		public bool Shrink
		{
			get
			{
				return _Shrink;
			}
			set
			{
				_Shrink = value;
				btnShrink.Visible = value;
				if (!Refresh && !PrePage && !NexPage )
				{
					pibLine.Visible = false;
				}
				else
				{
					pibLine.Visible = true;
				}
			}
		}
		private bool _IsDevice = false;
		public bool IsDevice
		{
			get { return _IsDevice; }
			set { _IsDevice = value; }
		}

		/// <summary>
		/// Sets the toggle state through IsClassExam, which also updates the button image.
		/// </summary>
		public void Set_ClassExam(bool boolTest)
		{
			IsClassExam = boolTest;
		}

		public event ButtonGroup.ClassExam_ClickEventHandler ClassExam_Click;
		private void btnClassExam_Click(object sender, System.EventArgs e)
		{
			// While the single-login flag is set, the click only opens a tip saying the account is
			// logged in elsewhere, and no event is raised.
			if (BBTPublic.SingleLogin)
			{
				FrmOkTip ff = new FrmOkTip();
				ff.label1.Text = "您的账号已在其他地方登录，请重新登录!";
				ff.Show();

				return;
			}

			// The usage count is sent only when a handler is attached, so a click with no
			// subscriber is not counted.
			if (ClassExam_Click != null)
			{
				ClassExam_Click(this, e);

				// BeginInvoke runs the statistics call asynchronously so the click handler does
				// not wait. No callback is given and EndInvoke is never called, so the click is
				// not told about the result.
				AsyncFuncDelegate func = new AsyncFuncDelegate(FunctionStatistic.AddCount);
				func.BeginInvoke("1", "课堂测验", null, null);
			}
		}


		public event ButtonGroup.VideoRecord_ClickEventHandler VideoRecord_Click;
		private void btnVideoRecord_Click(object sender, System.EventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				FrmOkTip ff = new FrmOkTip();
				ff.label1.Text = "您的账号已在其他地方登录，请重新登录!";
				ff.Show();

				return;
			}

			if (VideoRecord_Click != null)
			{
				VideoRecord_Click(this, e);

				AsyncFuncDelegate func = new AsyncFuncDelegate(FunctionStatistic.AddCount);
				func.BeginInvoke("1", "微课录制", null, null);
			}
		}


		public event ButtonGroup.Shrink_ClickEventHandler Shrink_Click;
		private void btnShrink_Click(object sender, System.EventArgs e)
		{
			// The zoom and page buttons have no login check and record no statistics; they only
			// forward the click.
			if (this.Shrink_Click != null)
			{
				this.Shrink_Click(this, e);
			}
		}


		public event ButtonGroup.Magnify_ClickEventHandler Magnify_Click;
		private void btnMagnify_Click(object sender, System.EventArgs e)
		{
			if (this.Magnify_Click != null)
			{
				this.Magnify_Click(this, e);
			}
		}


		public event ButtonGroup.Refresh_ClickEventHandler Refresh_Click;
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			if (this.Refresh_Click != null)
			{
				this.Refresh_Click(this, e);
			}
		}

		
		public event ButtonGroup.PrePage_ClickEventHandler PrePage_Click;
		private void btnPrePage_Click(object sender, System.EventArgs e)
		{
			if (this.PrePage_Click != null)
			{
				this.PrePage_Click(this, e);
			}
		}


		public event ButtonGroup.NexPage_ClickEventHandler NexPage_Click;
		private void btnNexPage_Click(object sender, System.EventArgs e)
		{
			if (this.NexPage_Click != null)
			{
				this.NexPage_Click(this, e);
			}
		}


		/// <summary>
		/// Changing the toggle state immediately swaps the button between its selected and normal
		/// images.
		/// </summary>
		public bool IsClassExam
		{
			get { return _IsClassExam; }
			set 
			{ 
				_IsClassExam = value;
				if (_IsClassExam)
				{
					btnClassExam.Image = banbantong.Properties.Resources.选中课堂;
				}
				else
				{
					btnClassExam.Image = banbantong.Properties.Resources.课堂测验;
				}
			}
		}

		/// <summary>
		/// While recording, the button shows the stop-recording image; otherwise it shows the
		/// record image.
		/// </summary>
		public bool IsVideoRecord
		{
			get { return _IsVideoRecord; }
			set 
			{
				_IsVideoRecord = value;
				if (_IsVideoRecord)
				{
					btnVideoRecord.Image = banbantong.Properties.Resources.停止录制;
				}
				else
				{
					btnVideoRecord.Image = banbantong.Properties.Resources.微课录制;
				}
			}
		}

		/// <summary>
		/// Shows the selected image for the duration of the press, whatever the current toggle
		/// state.
		/// </summary>
		private void btnClassExam_MouseDown(object sender, MouseEventArgs e)
		{
			btnClassExam.Image = banbantong.Properties.Resources.选中课堂;
		}

		/// <summary>
		/// On release the image follows IsClassExam. If the click handler switched the toggle on,
		/// the selected image stays; otherwise it returns to normal.
		/// </summary>
		private void btnClassExam_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsClassExam)
			{
				btnClassExam.Image = banbantong.Properties.Resources.选中课堂;//选中课堂
			}
			else
			{
				btnClassExam.Image = banbantong.Properties.Resources.课堂测验;//课堂测验
			}
		}

		private void btnVideoRecord_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void btnVideoRecord_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// These pairs show the selected image while the button is held and restore the plain image
		/// on release.
		/// </summary>
		private void btnShrink_MouseDown(object sender, MouseEventArgs e)
		{
			btnShrink.Image = banbantong.Properties.Resources.选中缩小; //缩小
		}

		private void btnShrink_MouseUp(object sender, MouseEventArgs e)
		{
			btnShrink.Image = banbantong.Properties.Resources.缩小; //缩小
		}

		private void btnMagnify_MouseDown(object sender, MouseEventArgs e)
		{
			btnMagnify.Image = banbantong.Properties.Resources.选中放大; //放大
		}

		private void btnMagnify_MouseUp(object sender, MouseEventArgs e)
		{
			btnMagnify.Image = banbantong.Properties.Resources.放大; //放大
		}

		private void btnRefresh_MouseDown(object sender, MouseEventArgs e)
		{
			btnRefresh.Image = banbantong.Properties.Resources.刷新选中;
		}

		private void btnRefresh_MouseUp(object sender, MouseEventArgs e)
		{
			btnRefresh.Image = banbantong.Properties.Resources.刷新;
		}

		private void btnPrePage_MouseDown(object sender, MouseEventArgs e)
		{
			btnPrePage.Image = banbantong.Properties.Resources.选中前进;
		}

		private void btnPrePage_MouseUp(object sender, MouseEventArgs e)
		{
			btnPrePage.Image = banbantong.Properties.Resources.前进;
		}

		private void btnNexPage_MouseDown(object sender, MouseEventArgs e)
		{
			btnNexPage.Image = banbantong.Properties.Resources.后退选中;
		}

		private void btnNexPage_MouseUp(object sender, MouseEventArgs e)
		{
			btnNexPage.Image = banbantong.Properties.Resources.后退;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays the controls into one column of nine rows, top to bottom: class exam, video record,
		/// shrink, magnify, the separator, refresh, previous page, next page, and a bottom divider.
		/// Each row uses the default RowStyle, which is AutoSize.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClassExam = new DevComponents.DotNetBar.ButtonX();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pibLine = new System.Windows.Forms.PictureBox();
			this.btnVideoRecord = new DevComponents.DotNetBar.ButtonX();
			this.btnNexPage = new DevComponents.DotNetBar.ButtonX();
			this.btnPrePage = new DevComponents.DotNetBar.ButtonX();
			this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
			this.btnMagnify = new DevComponents.DotNetBar.ButtonX();
			this.btnShrink = new DevComponents.DotNetBar.ButtonX();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pibLine)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClassExam
			// 
			this.btnClassExam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClassExam.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnClassExam.BackColor = System.Drawing.Color.Transparent;
			this.btnClassExam.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnClassExam.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnClassExam.EnableMarkup = false;
			this.btnClassExam.FocusCuesEnabled = false;
			this.btnClassExam.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnClassExam.Image = banbantong.Properties.Resources.课堂测验;
			this.btnClassExam.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnClassExam.Location = new System.Drawing.Point(4, 3);
			this.btnClassExam.Name = "btnClassExam";
			this.btnClassExam.Size = new System.Drawing.Size(34, 63);
			this.btnClassExam.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClassExam.TabIndex = 48;
			this.btnClassExam.Click += new System.EventHandler(this.btnClassExam_Click);
			this.btnClassExam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClassExam_MouseDown);
			this.btnClassExam.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClassExam_MouseUp);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox2.Image = banbantong.Properties.Resources.分割线;
			this.pictureBox2.Location = new System.Drawing.Point(4, 462);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(34, 3);
			this.pictureBox2.TabIndex = 47;
			this.pictureBox2.TabStop = false;
			// 
			// pibLine
			// 
			this.pibLine.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pibLine.Image = banbantong.Properties.Resources.分割线;
			this.pibLine.Location = new System.Drawing.Point(4, 267);
			this.pibLine.Name = "pibLine";
			this.pibLine.Size = new System.Drawing.Size(34, 3);
			this.pibLine.TabIndex = 0;
			this.pibLine.TabStop = false;
			// 
			// btnVideoRecord
			// 
			this.btnVideoRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnVideoRecord.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnVideoRecord.BackColor = System.Drawing.Color.Transparent;
			this.btnVideoRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnVideoRecord.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnVideoRecord.EnableMarkup = false;
			this.btnVideoRecord.FocusCuesEnabled = false;
			this.btnVideoRecord.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnVideoRecord.Image = banbantong.Properties.Resources.微课录制;
			this.btnVideoRecord.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnVideoRecord.Location = new System.Drawing.Point(4, 72);
			this.btnVideoRecord.Name = "btnVideoRecord";
			this.btnVideoRecord.Size = new System.Drawing.Size(34, 65);
			this.btnVideoRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnVideoRecord.TabIndex = 46;
			this.btnVideoRecord.Click += new System.EventHandler(this.btnVideoRecord_Click);
			this.btnVideoRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVideoRecord_MouseDown);
			this.btnVideoRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnVideoRecord_MouseUp);
			// 
			// btnNexPage
			// 
			this.btnNexPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnNexPage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNexPage.BackColor = System.Drawing.Color.Transparent;
			this.btnNexPage.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnNexPage.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnNexPage.EnableMarkup = false;
			this.btnNexPage.FocusCuesEnabled = false;
			this.btnNexPage.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnNexPage.Image = banbantong.Properties.Resources.后退;
			this.btnNexPage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnNexPage.Location = new System.Drawing.Point(4, 400);
			this.btnNexPage.Name = "btnNexPage";
			this.btnNexPage.Size = new System.Drawing.Size(34, 56);
			this.btnNexPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnNexPage.TabIndex = 45;
			this.btnNexPage.Click += new System.EventHandler(this.btnNexPage_Click);
			this.btnNexPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNexPage_MouseDown);
			this.btnNexPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNexPage_MouseUp);
			// 
			// btnPrePage
			// 
			this.btnPrePage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnPrePage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPrePage.BackColor = System.Drawing.Color.Transparent;
			this.btnPrePage.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnPrePage.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnPrePage.EnableMarkup = false;
			this.btnPrePage.FocusCuesEnabled = false;
			this.btnPrePage.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnPrePage.Image = banbantong.Properties.Resources.前进;
			this.btnPrePage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnPrePage.Location = new System.Drawing.Point(4, 338);
			this.btnPrePage.Name = "btnPrePage";
			this.btnPrePage.Size = new System.Drawing.Size(34, 56);
			this.btnPrePage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnPrePage.TabIndex = 44;
			this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
			this.btnPrePage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPrePage_MouseDown);
			this.btnPrePage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPrePage_MouseUp);
			// 
			// btnRefresh
			// 
			this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
			this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnRefresh.EnableMarkup = false;
			this.btnRefresh.FocusCuesEnabled = false;
			this.btnRefresh.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnRefresh.Image = banbantong.Properties.Resources.刷新;
			this.btnRefresh.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnRefresh.Location = new System.Drawing.Point(4, 276);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(34, 56);
			this.btnRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRefresh.TabIndex = 43;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			this.btnRefresh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRefresh_MouseDown);
			this.btnRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRefresh_MouseUp);
			// 
			// btnMagnify
			// 
			this.btnMagnify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnMagnify.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnMagnify.BackColor = System.Drawing.Color.Transparent;
			this.btnMagnify.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnMagnify.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnMagnify.EnableMarkup = false;
			this.btnMagnify.FocusCuesEnabled = false;
			this.btnMagnify.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnMagnify.HoverImage = banbantong.Properties.Resources.选中放大;
			this.btnMagnify.Image = banbantong.Properties.Resources.放大;
			this.btnMagnify.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnMagnify.Location = new System.Drawing.Point(4, 205);
			this.btnMagnify.Name = "btnMagnify";
			this.btnMagnify.Size = new System.Drawing.Size(34, 56);
			this.btnMagnify.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnMagnify.TabIndex = 42;
			this.btnMagnify.Click += new System.EventHandler(this.btnMagnify_Click);
			this.btnMagnify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMagnify_MouseDown);
			this.btnMagnify.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMagnify_MouseUp);
			// 
			// btnShrink
			// 
			this.btnShrink.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnShrink.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnShrink.BackColor = System.Drawing.Color.Transparent;
			this.btnShrink.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnShrink.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnShrink.EnableMarkup = false;
			this.btnShrink.FocusCuesEnabled = false;
			this.btnShrink.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.btnShrink.HoverImage = banbantong.Properties.Resources.选中缩小;
			this.btnShrink.Image = banbantong.Properties.Resources.缩小;
			this.btnShrink.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnShrink.Location = new System.Drawing.Point(4, 143);
			this.btnShrink.Name = "btnShrink";
			this.btnShrink.Size = new System.Drawing.Size(34, 56);
			this.btnShrink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnShrink.TabIndex = 41;
			this.btnShrink.Click += new System.EventHandler(this.btnShrink_Click);
			this.btnShrink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShrink_MouseDown);
			this.btnShrink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnShrink_MouseUp);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.btnClassExam, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.btnVideoRecord, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnNexPage, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.btnShrink, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnPrePage, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.btnMagnify, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.pibLine, 0, 4);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(42, 468);
			this.tableLayoutPanel1.TabIndex = 49;
			// 
			// ButtonGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ButtonGroup";
			this.Size = new System.Drawing.Size(46, 470);
			this.Load += new System.EventHandler(this.ButtonGroup_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pibLine)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// SetButtonEnabled unboxes the items of its list into these values, so callers must add
		/// Buttons values or their matching integers.
		/// </summary>
		public enum Buttons
		{
			VideoRecord = 0,  //微课录制
			Refresh = 1,      //刷新
			PrePage = 2,      //前页
			NexPage = 3,      //次页
			ClassExam = 4,    //课堂测验
			Magnify = 5,      //放大
			Shrink = 6,       //缩小
		}

		public delegate void ClassExam_ClickEventHandler(object sender, System.EventArgs e);//课堂测验
		public delegate void Magnify_ClickEventHandler(object sender, System.EventArgs e);//放大
		public delegate void NexPage_ClickEventHandler(object sender, System.EventArgs e);//次页
		public delegate void PrePage_ClickEventHandler(object sender, System.EventArgs e);//前页
		public delegate void Refresh_ClickEventHandler(object sender, System.EventArgs e);//刷新
		public delegate void Shrink_ClickEventHandler(object sender, System.EventArgs e);//缩小
		public delegate void VideoRecord_ClickEventHandler(object sender, System.EventArgs e);//录制

        /// <summary>
        /// 异步函数的委托类型
        /// </summary>
		private delegate void AsyncFuncDelegate(string strType, string strName);  //添加备课使用统计
	}
}
