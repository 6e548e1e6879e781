/*
 * Runs a six-button toolbar that mirrors a companion BoardTools_2 toolbar. Each click handler
 * swaps button images so one tool looks selected. When ToolSelect is empty, it also forwards the
 * same click to the matching handler on the companion. Other code can set the public ToolSelect to
 * a non-empty value before calling a handler; only the images then change. Handlers clear
 * ToolSelect again on a normal exit, so the flag lasts for one call. The eraser and board-switch
 * handlers read iClickNumber, strEvenButton and isBlackBoard from the companion to decide which
 * tool to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace banbantong
{
    /// <summary>
    /// 板书工具栏
    /// </summary>
    public class BoardTools_Right : UserControl
    {
        /// <summary>
        /// Receives forwarded clicks, and its fields steer buttonX5_Click and buttonX6_Click. It
        /// stays null until Set_BoardTools runs.
        /// </summary>
        private BoardTools_2 BoardToolsLeft;
        /// <summary>
        /// 是否有选择的按钮。
        /// </summary>
        public string ToolSelect = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public BoardTools_Right()
        {
            InitializeComponent();
            // AllPaintingInWmPaint skips the separate background erase, and OptimizedDoubleBuffer
            // draws into an off-screen buffer, so redrawing the transparent button images does not
            // flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer, true);//列表面板绘画优化
        }
        /// <summary>
        /// 初始化图片按钮
        /// </summary>
        /// <param name="ToolsLeft"></param>
        public void Set_BoardTools(BoardTools_2 ToolsLeft)
        {
            // Must run before any handler that forwards or reads the companion's fields; otherwise
            // that handler throws NullReferenceException.
            BoardToolsLeft = ToolsLeft;
        }
        /// <summary>
        /// 激活屏幕。
        /// </summary>
        public void buttonX1_Click(object sender, EventArgs e)
        {
            // Screen tool selected: its highlighted image replaces the normal one, and the four
            // drawing tools revert to their plain images.
            buttonX1.Image = global::banbantong.Properties.Resources.屏幕2;
            buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            buttonX4.Image = global::banbantong.Properties.Resources.红色;
            buttonX5.Image = global::banbantong.Properties.Resources.板擦;
            // Also resets the board-switch button to its blackboard look and 绿板 tooltip, undoing
            // the book look that buttonX6_Click can set.
            buttonX6.Image = global::banbantong.Properties.Resources.黑板;
            buttonX6.HoverImage = global::banbantong.Properties.Resources.黑板选中;
            toolTip1.SetToolTip(buttonX6, "绿板");
            // An empty flag means a real click or an internal replay, so the companion is told. A
            // non-empty flag suppresses forwarding.
            if (ToolSelect == "")
            {
                BoardToolsLeft.buttonX1_Click(sender, e);
            }
            // Cleared so that the next call forwards again.
            ToolSelect = "";
        }

        /// <summary>
        /// Blue tool selected. Unlike buttonX1_Click, this handler leaves buttonX6 as it is;
        /// buttonX3 and buttonX4 follow the same pattern.
        /// </summary>
        public void buttonX2_Click(object sender, EventArgs e)
        {
            buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
            buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
            buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            buttonX4.Image = global::banbantong.Properties.Resources.红色;
            buttonX5.Image = global::banbantong.Properties.Resources.板擦;

            if (ToolSelect == "")
            {
                BoardToolsLeft.buttonX2_Click(sender, e);
            }
            ToolSelect = "";
        }

        public void buttonX3_Click(object sender, EventArgs e)
        {
            buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
            buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            buttonX3.Image = global::banbantong.Properties.Resources.选中黑色;
            buttonX4.Image = global::banbantong.Properties.Resources.红色;
            buttonX5.Image = global::banbantong.Properties.Resources.板擦;

            if (ToolSelect == "")
            {
                BoardToolsLeft.buttonX3_Click(sender, e);
            }
            ToolSelect = "";
        }

        public void buttonX4_Click(object sender, EventArgs e)
        {
            buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
            buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            buttonX4.Image = global::banbantong.Properties.Resources.红色选中;
            buttonX5.Image = global::banbantong.Properties.Resources.板擦;

            if (ToolSelect == "")
            {
                BoardToolsLeft.buttonX4_Click(sender, e);
            }
            ToolSelect = "";
        }

        /// <summary>
        /// Eraser handler. It forwards first, then uses the companion's click count either to
        /// highlight the eraser or to restore a colour tool.
        /// </summary>
        public void buttonX5_Click(object sender, EventArgs e)
        {
            // Because forwarding happens before the parity check, iClickNumber is read after the
            // companion's own handler has run.
            if (ToolSelect == "")
            {
                BoardToolsLeft.buttonX5_Click(sender, e);
            }
            // An even count replays the tool named by strEvenButton. For example, iClickNumber 2
            // with "buttonX3" calls buttonX3_Click. Any other name changes no image. An odd count,
            // such as 1, goes to the else branch.
            if ((BoardToolsLeft.iClickNumber % 2) == 0)
            {
                switch (BoardToolsLeft.strEvenButton)
                {
                    // ToolSelect has not been cleared yet. If it was empty, the replayed handler
                    // also forwards this colour click to the companion. The null e is passed on
                    // unchanged.
                    case "buttonX2":
                        buttonX2_Click(buttonX2, null);
                        break;
                    case "buttonX3":
                        buttonX3_Click(buttonX3, null);
                        break;

                    case "buttonX4":
                        buttonX4_Click(buttonX4, null);
                        break;
                }
            }
            else
            {
                
                // Odd count: the eraser is highlighted and the buttonX6 image is kept.
                buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
                buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                buttonX4.Image = global::banbantong.Properties.Resources.红色;
                buttonX5.Image = global::banbantong.Properties.Resources.板擦选中;
            }
                ToolSelect = "";
        }

        /// <summary>
        /// Board-switch handler. It picks the buttonX6 icon and tooltip from the companion's
        /// isBlackBoard: the blackboard icon with 绿板, or the book icon with 课件. Each branch first
        /// highlights blue, so a replayed tool can override it.
        /// </summary>
        public void buttonX6_Click(object sender, EventArgs e)
        {
            try
            {
                // Direct path: isBlackBoard is read before the companion's buttonX6_Click runs at
                // the end of this branch.
                if (ToolSelect == "")
                {
                    // Here true gives the blackboard icon and a replay of the strEvenButton tool.
                    // False gives the book icon with no replay.
                    if (BoardToolsLeft.isBlackBoard == true)
                    {
                        buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                        buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
                        buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                        buttonX4.Image = global::banbantong.Properties.Resources.红色;
                        buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                        buttonX6.Image = global::banbantong.Properties.Resources.黑板;
                        buttonX6.HoverImage = global::banbantong.Properties.Resources.黑板;
                        toolTip1.SetToolTip(buttonX6, "绿板");
                        // ToolSelect is still empty, so the replayed tool handler forwards its
                        // click to the companion before the board click is forwarded below.
                        switch (BoardToolsLeft.strEvenButton)
                        {
                            case "buttonX2":
                                buttonX2_Click(buttonX2, null);
                                break;
                            case "buttonX3":
                                buttonX3_Click(buttonX3, null);
                                break;

                            case "buttonX4":
                                buttonX4_Click(buttonX4, null);
                                break;
                        }
                    }
                    else  //绿板切换到课件
                    {
                        buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                        buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
                        buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                        buttonX4.Image = global::banbantong.Properties.Resources.红色;
                        buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                        buttonX6.Image = global::banbantong.Properties.Resources.书选中;
                        buttonX6.HoverImage = global::banbantong.Properties.Resources.书选中;
                        toolTip1.SetToolTip(buttonX6, "课件");
                    }
                    BoardToolsLeft.buttonX6_Click(sender, e);
                }
                else//间隔演示
                {
                    // Synced path with a non-empty ToolSelect. The mapping is the reverse of the
                    // direct path: true gives the book icon, and false gives the blackboard icon
                    // plus a replay. Nothing is forwarded from this branch.
                    if (BoardToolsLeft.isBlackBoard == true)//点击黑板
                    {
                        buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                        buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
                        buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                        buttonX4.Image = global::banbantong.Properties.Resources.红色;
                        buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                        buttonX6.Image = global::banbantong.Properties.Resources.书选中;
                        buttonX6.HoverImage = global::banbantong.Properties.Resources.书选中;
                        toolTip1.SetToolTip(buttonX6, "课件");
                    }
                    else//切换到黑板
                    {
                        buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                        buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
                        buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                        buttonX4.Image = global::banbantong.Properties.Resources.红色;
                        buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                        buttonX6.Image = global::banbantong.Properties.Resources.黑板;
                        buttonX6.HoverImage = global::banbantong.Properties.Resources.黑板;
                        toolTip1.SetToolTip(buttonX6, "绿板");
                        // With ToolSelect non-empty, the replayed tool handler only swaps images,
                        // but it does clear ToolSelect before returning.
                        switch (BoardToolsLeft.strEvenButton)
                        {
                            case "buttonX2":
                                buttonX2_Click(buttonX2, null);
                                break;
                            case "buttonX3":
                                buttonX3_Click(buttonX3, null);
                                break;

                            case "buttonX4":
                                buttonX4_Click(buttonX4, null);
                                break;
                        }
                    }
                }
                ToolSelect = "";
            }
            catch (Exception)
            {
                // Any exception, such as a null companion, ends the handler silently and skips the
                // final clearing of ToolSelect.
                return;
            }
        }
        #region 组件自动产生的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip. The buttons are child controls, so base.Dispose
            // disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonX1.BackColor = System.Drawing.Color.Transparent;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.buttonX1.EnableMarkup = false;
            this.buttonX1.FocusCuesEnabled = false;
            this.buttonX1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX1.HoverImage = global::banbantong.Properties.Resources.屏幕2;
            this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕2;
            this.buttonX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.buttonX1.Location = new System.Drawing.Point(3, 7);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(47, 30);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonX1.TabIndex = 39;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonX4.BackColor = System.Drawing.Color.Transparent;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.buttonX4.FocusCuesEnabled = false;
            this.buttonX4.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX4.HoverImage = global::banbantong.Properties.Resources.红色选中;
            this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
            this.buttonX4.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.buttonX4.Location = new System.Drawing.Point(42, 86);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(47, 30);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonX4.TabIndex = 42;
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // buttonX6
            // 
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonX6.BackColor = System.Drawing.Color.Transparent;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX6.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.buttonX6.FocusCuesEnabled = false;
            this.buttonX6.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX6.HoverImage = global::banbantong.Properties.Resources.黑板选中;
            this.buttonX6.Image = global::banbantong.Properties.Resources.黑板;
            this.buttonX6.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.buttonX6.Location = new System.Drawing.Point(3, 80);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(47, 36);
            this.buttonX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonX6.TabIndex = 44;
            this.buttonX6.Click += new System.EventHandler(this.buttonX6_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonX3.BackColor = System.Drawing.Color.Transparent;
            this.buttonX3.CausesValidation = false;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.buttonX3.FocusCuesEnabled = false;
            this.buttonX3.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX3.HoverImage = global::banbantong.Properties.Resources.选中黑色;
            this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            this.buttonX3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.buttonX3.Location = new System.Drawing.Point(42, 50);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(47, 30);
            this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonX3.TabIndex = 41;
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonX2.BackColor = System.Drawing.Color.Transparent;
            this.buttonX2.CausesValidation = false;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.buttonX2.FocusCuesEnabled = false;
            this.buttonX2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX2.HoverImage = global::banbantong.Properties.Resources.蓝色选中;
            this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            this.buttonX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.buttonX2.Location = new System.Drawing.Point(42, 7);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(47, 30);
            this.buttonX2.TabIndex = 40;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonX5.BackColor = System.Drawing.Color.Transparent;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.buttonX5.FocusCuesEnabled = false;
            this.buttonX5.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX5.HoverImage = global::banbantong.Properties.Resources.板擦选中;
            this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
            this.buttonX5.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.buttonX5.Location = new System.Drawing.Point(3, 43);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(47, 37);
            this.buttonX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonX5.TabIndex = 43;
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 1;
            // 
            // BoardTools_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonX1);

            this.Controls.Add(this.buttonX4);
            this.Controls.Add(this.buttonX6);
            this.Controls.Add(this.buttonX3);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX5);
            this.Name = "BoardTools_Right";
            this.Size = new System.Drawing.Size(92, 118);
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Screen button. It starts with its highlighted image, so the toolbar opens with the
        /// screen tool shown as active.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX1;

        private DevComponents.DotNetBar.ButtonX buttonX4;
        /// <summary>
        /// Board-switch button. Its Image, HoverImage and tooltip are rewritten by buttonX1_Click
        /// and buttonX6_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        /// <summary>
        /// Created with components as its container, so Dispose frees it.
        /// </summary>
        private ToolTip toolTip1;

        #endregion
    }
}
