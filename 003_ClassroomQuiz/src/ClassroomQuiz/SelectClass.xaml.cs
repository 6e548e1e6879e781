/*
 * Lets the user pick one of the logged-in account's classes and saves the choice to config.ini.
 * When the window loads, loadClassList_2 fills cmbClass from LoginInfo.classList and tries to
 * preselect the class stored in bbtConfig, falling back to the first entry. OK writes the selected
 * item's Uid and Content under KTHD as CLASSID and CLASSNAME. Cancel closes with false and writes
 * nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using banbantong;
using banbantong.Settings;
using ErrorLog;

namespace ClassroomQuiz
{
    /// <summary>
    /// SelectClass.xaml 的交互逻辑
    /// </summary>
    public partial class SelectClass : Window
    {
        public SelectClass()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loadClassList_2();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The path depends on the process's current working directory, not on where the
            // executable lives.
            INIHelper _ini = new INIHelper(System.Environment.CurrentDirectory + "\\config.ini");
            ComboBoxItem CB = cmbClass.SelectedItem as ComboBoxItem;
            // If nothing is selected or the item has no class id, nothing is written, but the
            // dialog still closes with true.
            if (CB != null && !string.IsNullOrEmpty(CB.Uid))
            {
                _ini.IniWriteValue("KTHD", "CLASSID", CB.Uid.ToString());
                _ini.IniWriteValue("KTHD", "CLASSNAME", CB.Content.ToString());
            }
            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 加载班级2
        /// </summary>
        private void loadClassList_2()
        {
            try
            {
                cmbClass.Items.Clear();
                ComboBoxItem item = new ComboBoxItem();
                // A null list means the account has no bound classes, so the user is warned and
                // the box stays empty.
                if (LoginInfo.classList == null)
                {
                    Alert.Show("该用户还没有班级，请先绑定班级！",this);
                    this.DialogResult = true;
                    return;
                }
                for (int i = 0; i < LoginInfo.classList.Count; i++)
                {
                    // Each entry's string form is parsed as JSON, and a missing key gives null, so
                    // ToString throws into the catch. For example, GradeName "Grade 3" with
                    // ClassName "Class 2" displays as "Grade 3Class 2".
                    JObject c = JObject.Parse(LoginInfo.classList[i].ToString());
                    item = new ComboBoxItem();
                    item.Content = c["GradeName"].ToString() + c["ClassName"].ToString();
                    item.Uid = c["ClassId"].ToString();
                    item.Tag = c;
                    cmbClass.Items.Add(item);
                }
                if (string.IsNullOrEmpty(bbtConfig.className))
                {
                    //给个默认值
                    cmbClass.SelectedIndex = 0;
                }
                else
                {
                    cmbClass.SelectedValue = bbtConfig.classId.Trim();

                    // Empty text means the saved id matched no item, so the first class is
                    // selected and the saved id and name are cleared.
                    if (cmbClass.Text.ToString().Trim() == "")
                    {
                        cmbClass.SelectedIndex = 0;
                        INIHelper _ini = new INIHelper(System.Environment.CurrentDirectory + "\\config.ini");
                        _ini.IniWriteValue("KTHD", "CLASSID", "");
                        _ini.IniWriteValue("KTHD", "CLASSNAME", "");
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                this.Close();
            }
            
        }
    }
}
