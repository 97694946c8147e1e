/*
 * Provides the settings dialog through one lazily created instance. Its controls are data-bound to
 * Properties.Settings.Default, so edits change the in-memory settings as the user makes them. OK
 * hides the form and queues a Save, Cancel hides it and queues a Reload, and Apply saves and
 * raises SettingsApplied. Save-as and load copy the per-user configuration file to or from a file
 * the user picks. Showing or hiding the form updates SettingState, sends a settings-mode message
 * to the server window and raises SettingStateChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ralnetra.NexPad
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public class FormSettings : Form
    {
        //フィールド ********************************************************************************

        /// <summary>
        /// インスタンス
        /// </summary>
        private static FormSettings instance;

        /// <summary>
        /// SaveFileDialogオブジェクト
        /// </summary>
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// OpenFileDialogオブジェクト
        /// </summary>
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// 設定画面が開いているかどうか
        /// <para>Win32Api.GetFocus()だとユーザーの設定したキーを取得する処理も
        /// 安定しないので自前で判断する。</para>
        /// </summary>
        private bool settingState;


        //コンストラクタ *****************************************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private FormSettings()
        {
            // InitializeComponent must run first. It creates the combo boxes configured below and
            // sets up the designer bindings for the track bars, check boxes and touch-action
            // combos.
            InitializeComponent();

            //方向キーのコンボボックスの中身を設定する。
            List<KeyData> keyDataList = new List<KeyData>();
            foreach (Keys key in Enum.GetValues(typeof(Keys)))
            {
                //BACKキーから0xFFまでのキーのアイテムのみ表示する
                if (key >= Keys.Back && (int)key <= 0xFF)
                {
                    // Each item pairs the enum name shown in the list with the Keys value that is
                    // stored in the setting.
                    keyDataList.Add(new KeyData(key));
                }
            }
            //アイテムをソートする
            keyDataList.Sort(delegate(KeyData kd1, KeyData kd2)
            {
                // The names are compared ordinally by character code, not by key value or culture.
                // So "F10" sorts before "F2", because '1' comes before '2'.
                return string.Compare(kd1.Key, kd2.Key, StringComparison.Ordinal);
            });

            // Each combo gets its own array from ToArray. Bound to one shared list object, all the
            // combos would share a single currency manager, and choosing an item in one would move
            // the selection in every other.
            comboBoxJoyUp.DataSource = keyDataList.ToArray();
            comboBoxJoyUp.DisplayMember = nameof(KeyData.Key);
            comboBoxJoyUp.ValueMember = nameof(KeyData.Value);
            // DataSource, DisplayMember and ValueMember are set before the binding so that
            // SelectedValue means a Keys value. With OnPropertyChanged, picking an item writes
            // that key into the setting at once, before anything is saved to disk.
            comboBoxJoyUp.DataBindings.Add(nameof(comboBoxJoyUp.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionUp), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoyDown.DataSource = keyDataList.ToArray();
            comboBoxJoyDown.DisplayMember = nameof(KeyData.Key);
            comboBoxJoyDown.ValueMember = nameof(KeyData.Value);
            comboBoxJoyDown.DataBindings.Add(nameof(comboBoxJoyDown.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionDown), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoyLeft.DataSource = keyDataList.ToArray();
            comboBoxJoyLeft.DisplayMember = nameof(KeyData.Key);
            comboBoxJoyLeft.ValueMember = nameof(KeyData.Value);
            comboBoxJoyLeft.DataBindings.Add(nameof(comboBoxJoyLeft.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionLeft), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoyRight.DataSource = keyDataList.ToArray();
            comboBoxJoyRight.DisplayMember = nameof(KeyData.Key);
            comboBoxJoyRight.ValueMember = nameof(KeyData.Value);
            comboBoxJoyRight.DataBindings.Add(nameof(comboBoxJoyRight.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionRight), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoySelect.DataSource = keyDataList.ToArray();
            comboBoxJoySelect.DisplayMember = nameof(KeyData.Key);
            comboBoxJoySelect.ValueMember = nameof(KeyData.Value);
            comboBoxJoySelect.DataBindings.Add(nameof(comboBoxJoySelect.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionSelect), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoyStart.DataSource = keyDataList.ToArray();
            comboBoxJoyStart.DisplayMember = nameof(KeyData.Key);
            comboBoxJoyStart.ValueMember = nameof(KeyData.Value);
            comboBoxJoyStart.DataBindings.Add(nameof(comboBoxJoyStart.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionStart), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoy1.DataSource = keyDataList.ToArray();
            comboBoxJoy1.DisplayMember = nameof(KeyData.Key);
            comboBoxJoy1.ValueMember = nameof(KeyData.Value);
            comboBoxJoy1.DataBindings.Add(nameof(comboBoxJoy1.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionButton1), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoy2.DataSource = keyDataList.ToArray();
            comboBoxJoy2.DisplayMember = nameof(KeyData.Key);
            comboBoxJoy2.ValueMember = nameof(KeyData.Value);
            comboBoxJoy2.DataBindings.Add(nameof(comboBoxJoy2.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionButton2), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoy3.DataSource = keyDataList.ToArray();
            comboBoxJoy3.DisplayMember = nameof(KeyData.Key);
            comboBoxJoy3.ValueMember = nameof(KeyData.Value);
            comboBoxJoy3.DataBindings.Add(nameof(comboBoxJoy3.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionButton3), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoy4.DataSource = keyDataList.ToArray();
            comboBoxJoy4.DisplayMember = nameof(KeyData.Key);
            comboBoxJoy4.ValueMember = nameof(KeyData.Value);
            comboBoxJoy4.DataBindings.Add(nameof(comboBoxJoy4.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionButton4), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoy5.DataSource = keyDataList.ToArray();
            comboBoxJoy5.DisplayMember = nameof(KeyData.Key);
            comboBoxJoy5.ValueMember = nameof(KeyData.Value);
            comboBoxJoy5.DataBindings.Add(nameof(comboBoxJoy5.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionButton5), true, DataSourceUpdateMode.OnPropertyChanged);

            comboBoxJoy6.DataSource = keyDataList.ToArray();
            comboBoxJoy6.DisplayMember = nameof(KeyData.Key);
            comboBoxJoy6.ValueMember = nameof(KeyData.Value);
            comboBoxJoy6.DataBindings.Add(nameof(comboBoxJoy6.SelectedValue), Properties.Settings.Default, nameof(Properties.Settings.Default.DirectionButton6), true, DataSourceUpdateMode.OnPropertyChanged);

            // In InitializeComponent each track bar's Value is assigned before its ValueChanged
            // handler is attached, so these handlers have not run yet. Calling them here fills the
            // read-only text boxes with the starting values.
            trackBarActionSpace_ValueChanged(null, EventArgs.Empty);
            trackBarMouseSpeed_ValueChanged(null, EventArgs.Empty);
            trackBarTouchPadSensitivity_ValueChanged(null, EventArgs.Empty);
            trackBarDirectionSpace_ValueChanged(null, EventArgs.Empty);
            trackBarOpacity_ValueChanged(null, EventArgs.Empty);

            // The designer text holds a {0} placeholder, which is replaced with the executing
            // assembly's file version. This happens once, because the constructor runs only when
            // the single instance is created.
            labelVersion.Text = string.Format(labelVersion.Text, FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion);
        }


        //パブリック プロパティ ************************************************************************

        /// <summary>
        /// インスタンス
        /// </summary>
        public static FormSettings Instance
        {
            get
            {
                // The form is built on first access and then reused. OK and Cancel only hide it,
                // so the same instance and its bindings serve every later opening.
                if (instance == null)
                    instance = new FormSettings();

                return instance;
            }
        }


        //プライベート メソッド **********************************************************************

        /// <summary>
        /// 動作設定のスペース
        /// </summary>
        private void trackBarActionSpace_ValueChanged(object sender, EventArgs e)
        {
            // The value is shown with a percent sign. The preview panel is invalidated so that
            // panelPad_Paint redraws the action areas with the new spacing.
            textBoxSpace.Text = trackBarActionSpace.Value.ToString() + @"%";

            panelPad.Invalidate();
        }

        /// <summary>
        /// マウス速度
        /// </summary>
        private void trackBarMouseSpeed_ValueChanged(object sender, EventArgs e)
        {
            // The track bar sets Minimum to 1 and leaves Maximum at the TrackBar default of 10, so
            // the shown value is centred on zero. For example, 1 shows -4, 5 shows 0 and 10 shows
            // 5, while the setting keeps the raw 1–10 value.
            textBoxMouseSpeed.Text = (trackBarMouseSpeed.Value - (trackBarMouseSpeed.Maximum / 2)).ToString();
        }

        /// <summary>
        /// 反応速度
        /// </summary>
        private void trackBarTouchPadSensitivity_ValueChanged(object sender, EventArgs e)
        {
            // Shows the raw value of the track bar bound to MouseSensitivity.
            textBoxTouchPadSensitivity.Text = trackBarTouchPadSensitivity.Value.ToString();
        }

        /// <summary>
        /// ジョイキーの中心スペース
        /// </summary>
        private void trackBarDirectionSpace_ValueChanged(object sender, EventArgs e)
        {
            // Range is 5 to 75 (from the designer), displayed as-is and bound to DirectionSpace.
            textBoxDirectionSpace.Text = trackBarDirectionSpace.Value.ToString();
        }

        /// <summary>
        /// 不透明度
        /// </summary>
        private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            // Range is 1 to 100 (from the designer), bound to FormOpacity.
            textBoxOpacity.Text = trackBarOpacity.Value.ToString();
        }

        /// <summary>
        /// 動作設定を表示するパネルを描画する
        /// </summary>
        private void panelPad_Paint(object sender, PaintEventArgs e)
        {
            // The preview is drawn by FormTouchPad.DrawActionArea at the panel's current size. The
            // action combo boxes are child controls placed on top of that drawing.
            FormTouchPad.DrawActionArea(e.Graphics, this.panelPad.Size);
        }

        /// <summary>
        /// OKボタンが押された
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Hide runs OnVisibleChanged right away, which ends the settings state. BeginInvoke
            // queues Save to run later on the UI thread, after this click has finished. OK does
            // not raise SettingsApplied.
            this.Hide();
            this.BeginInvoke(new MethodInvoker(Properties.Settings.Default.Save));
        }

        /// <summary>
        /// キャンセルボタンが押された
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            // Reload throws away the unsaved in-memory edits made through the bindings and reads
            // back the last saved values. Like Save on OK, it is queued until after the click.
            this.BeginInvoke(new MethodInvoker(Properties.Settings.Default.Reload));
        }

        /// <summary>
        /// 初期値に戻すボタンが押された
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The default button is Button2 (Cancel), so pressing Enter does not reset anything.
            DialogResult res = MessageBox.Show(@"すべての設定(ウインドウ位置含む)を初期状態に戻します。よろしいですか？", @"NexPad",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            if (res == System.Windows.Forms.DialogResult.OK)
            {
                // Reset returns every setting to its default. Restart then relaunches the
                // application so all windows start again from those values.
                Properties.Settings.Default.Reset();
                Application.Restart();
            }
        }

        /// <summary>
        /// 適用ボタンが押された
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            //ユーザーの設定を保存する
            Properties.Settings.Default.Save();

            //SettingsAppliedイベント発生
            if (SettingsApplied != null)
                SettingsApplied(this, EventArgs.Empty);
        }

        /// <summary>
        /// 設定が適用されたときに発生する
        /// </summary>
        public static event EventHandler SettingsApplied;

        /// <summary>
        /// SaveFileDialog
        /// </summary>
        private SaveFileDialog SaveFileDialog
        {
            get
            {
                // The dialog is created once and kept, so a folder or file name chosen earlier is
                // offered again. It starts in the user's Documents folder with a default name of
                // user.npconf.
                if (this.saveFileDialog == null)
                {
                    this.saveFileDialog = new SaveFileDialog();
                    this.saveFileDialog.InitialDirectory =
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    this.saveFileDialog.FileName = @"user.npconf";
                    this.saveFileDialog.Filter =
                        @"NexPad設定ファイル(*.npconf)|*.npconf";
                }
                return this.saveFileDialog;
            }
        }

        /// <summary>
        /// OpenFileDialog
        /// </summary>
        private OpenFileDialog OpenFileDialog
        {
            get
            {
                // Mirrors SaveFileDialog with the same initial folder, file name and filter, but
                // it is a separate object with its own remembered path.
                if (this.openFileDialog == null)
                {
                    this.openFileDialog = new OpenFileDialog();
                    this.openFileDialog.InitialDirectory =
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    this.openFileDialog.FileName = @"user.npconf";
                    this.openFileDialog.Filter =
                        @"NexPad設定ファイル(*.npconf)|*.npconf";
                }
                return this.openFileDialog;
            }
        }

        /// <summary>
        /// 名前を付けて保存するボタンが押された
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The user must confirm, because exporting first commits the current edits with Save.
            // Choosing Cancel here, which is also the default, leaves both the settings and the
            // file untouched.
            DialogResult res = MessageBox.Show(@"一旦現在の設定を確定します。よろしいですか？", @"NexPad",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            if (res != System.Windows.Forms.DialogResult.OK)
                return;

            res = this.SaveFileDialog.ShowDialog(this);

            if (res == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Save has to come before the export. SaveAs writes the configuration opened
                    // from disk, so edits that are only in memory would be left out.
                    Properties.Settings.Default.Save();

                    System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    conf.SaveAs(this.SaveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    // Any exception from Save, opening the configuration or writing the file is
                    // caught and passed to Program.OutputMessage. If Save succeeded before the
                    // failure, the settings stay saved.
                    Program.OutputMessage(@"保存に失敗しました。", ex);
                }
            }
        }

        /// <summary>
        /// 参照ボタンが押された
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            DialogResult res = this.OpenFileDialog.ShowDialog(this);

            if (res == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    // The chosen file overwrites the per-user configuration file; the overwrite
                    // flag is true, so an existing file is replaced. Reload then reads it into
                    // Properties.Settings.Default, and the bound controls pick up the new values.
                    File.Copy(this.OpenFileDialog.FileName, conf.FilePath, true);
                    Properties.Settings.Default.Reload();
                }
                catch (Exception ex)
                {
                    // A failed copy or reload is reported, and the dialog stays open with whatever
                    // values are currently loaded.
                    Program.OutputMessage(@"読み込みに失敗しました。", ex);
                }
            }
        }

        /// <summary>
        /// 設定中かどうか
        /// </summary>
        public bool SettingState
        {
            get
            {
                // Reflects Visible as last recorded in OnVisibleChanged, so it is true only while
                // the dialog is shown.
                return this.settingState;
            }
        }

        /// <summary>
        /// SettingStateが変更された時に発生する
        /// </summary>
        public static event EventHandler SettingStateChange;

        /// <summary>
        /// 非表示/表示状態が変化したときの処理
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The flag is updated before the server is told and before SettingStateChange is
            // raised, so code reading SettingState during either one sees the new state.
            this.settingState = this.Visible;
            if (this.settingState)
            {
                FormSettings.BeginApplicationSetting();
            }
            else
            {
                FormSettings.EndApplicationSetting();
            }

            // The event is raised on every change of visibility, after the server message has been
            // sent.
            if (SettingStateChange != null)
                SettingStateChange(this, EventArgs.Empty);

            base.OnVisibleChanged(e);
        }


        /// <summary>
        /// サーバーで設定中状態を開始する
        /// </summary>
        public static void BeginApplicationSetting()
        {
            // SendMessage waits until the server window has handled the message. The lParam value
            // 1 starts settings mode and 0 ends it, and wParam is always 0.
            Win32Api.SendMessage(Program.ServerWindowHandle,
                Program.WM_SET_CLIENT_SETTING, 0, 1);
        }

        /// <summary>
        /// サーバーで設定中状態を終了する
        /// </summary>
        public static void EndApplicationSetting()
        {
            // Static like BeginApplicationSetting, so other code can end settings mode without
            // going through the form instance.
            Win32Api.SendMessage(Program.ServerWindowHandle,
                Program.WM_SET_CLIENT_SETTING, 0, 0);
        }


        /// <summary>
        /// フォームが破棄されるときに
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the ToolTip, which is created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TabPage tabPageJoyKey;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxJoy4;
        private System.Windows.Forms.ComboBox comboBoxJoy1;
        private System.Windows.Forms.ComboBox comboBoxJoy3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxJoy2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBoxJoy6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxJoy5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxJoyUp;
        private System.Windows.Forms.ComboBox comboBoxJoyDown;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxJoyLeft;
        private System.Windows.Forms.ComboBox comboBoxJoyStart;
        private System.Windows.Forms.ComboBox comboBoxJoyRight;
        private System.Windows.Forms.ComboBox comboBoxJoySelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxDirectionSpace;
        private System.Windows.Forms.TrackBar trackBarDirectionSpace;
        private System.Windows.Forms.TabPage tabPageTouchPad;
        private System.Windows.Forms.CheckBox checkBoxWheelReverse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxTouchPadSensitivity;
        private System.Windows.Forms.TextBox textBoxMouseSpeed;
        private System.Windows.Forms.TextBox textBoxSpace;
        private System.Windows.Forms.TrackBar trackBarTouchPadSensitivity;
        private System.Windows.Forms.TrackBar trackBarMouseSpeed;
        private System.Windows.Forms.TrackBar trackBarActionSpace;
        private PanelDoubleBuffered panelPad;
        private System.Windows.Forms.ComboBox comboBoxTopLeft;
        private System.Windows.Forms.ComboBox comboBoxTopRight;
        private System.Windows.Forms.ComboBox comboBoxLeftUp;
        private System.Windows.Forms.ComboBox comboBoxBottomRight;
        private System.Windows.Forms.ComboBox comboBoxBottomLeft;
        private System.Windows.Forms.ComboBox comboBoxLeftDown;
        private System.Windows.Forms.ComboBox comboBoxRight;
        private System.Windows.Forms.ComboBox comboBoxMiddle;
        private System.Windows.Forms.ComboBox comboBoxBottom;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxOpacity;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox checkBox3;

        /// <summary>
        /// Most check boxes and combos are bound with OnPropertyChanged, so their changes reach the
        /// settings at once. The track-bar bindings leave the update mode at its default,
        /// OnValidation, so their values are written when the control validates. The touch-action
        /// combos bind SelectedIndex, so each item's position in the list is the value stored in
        /// the setting. Reordering those items would change what saved settings mean.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabPageJoyKey = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxJoy4 = new System.Windows.Forms.ComboBox();
            this.comboBoxJoy1 = new System.Windows.Forms.ComboBox();
            this.comboBoxJoy3 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxJoy2 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxJoy6 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxJoy5 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxJoyUp = new System.Windows.Forms.ComboBox();
            this.comboBoxJoyDown = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxJoyLeft = new System.Windows.Forms.ComboBox();
            this.comboBoxJoyStart = new System.Windows.Forms.ComboBox();
            this.comboBoxJoyRight = new System.Windows.Forms.ComboBox();
            this.comboBoxJoySelect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxDirectionSpace = new System.Windows.Forms.TextBox();
            this.trackBarDirectionSpace = new System.Windows.Forms.TrackBar();
            this.tabPageTouchPad = new System.Windows.Forms.TabPage();
            this.checkBoxWheelReverse = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTouchPadSensitivity = new System.Windows.Forms.TextBox();
            this.textBoxMouseSpeed = new System.Windows.Forms.TextBox();
            this.textBoxSpace = new System.Windows.Forms.TextBox();
            this.trackBarTouchPadSensitivity = new System.Windows.Forms.TrackBar();
            this.trackBarMouseSpeed = new System.Windows.Forms.TrackBar();
            this.trackBarActionSpace = new System.Windows.Forms.TrackBar();
            this.panelPad = new Ralnetra.NexPad.PanelDoubleBuffered();
            this.comboBoxTopLeft = new System.Windows.Forms.ComboBox();
            this.comboBoxTopRight = new System.Windows.Forms.ComboBox();
            this.comboBoxLeftUp = new System.Windows.Forms.ComboBox();
            this.comboBoxBottomRight = new System.Windows.Forms.ComboBox();
            this.comboBoxBottomLeft = new System.Windows.Forms.ComboBox();
            this.comboBoxLeftDown = new System.Windows.Forms.ComboBox();
            this.comboBoxRight = new System.Windows.Forms.ComboBox();
            this.comboBoxMiddle = new System.Windows.Forms.ComboBox();
            this.comboBoxBottom = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelVersion = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxOpacity = new System.Windows.Forms.TextBox();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabPageJoyKey.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDirectionSpace)).BeginInit();
            this.tabPageTouchPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTouchPadSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMouseSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarActionSpace)).BeginInit();
            this.panelPad.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(178, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(97, 400);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonApply.Location = new System.Drawing.Point(259, 400);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "適用";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabPageJoyKey
            // 
            this.tabPageJoyKey.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageJoyKey.Controls.Add(this.checkBox1);
            this.tabPageJoyKey.Controls.Add(this.groupBox4);
            this.tabPageJoyKey.Controls.Add(this.groupBox3);
            this.tabPageJoyKey.Controls.Add(this.label16);
            this.tabPageJoyKey.Controls.Add(this.textBoxDirectionSpace);
            this.tabPageJoyKey.Controls.Add(this.trackBarDirectionSpace);
            this.tabPageJoyKey.Location = new System.Drawing.Point(4, 22);
            this.tabPageJoyKey.Name = "tabPageJoyKey";
            this.tabPageJoyKey.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJoyKey.Size = new System.Drawing.Size(332, 365);
            this.tabPageJoyKey.TabIndex = 1;
            this.tabPageJoyKey.Text = "ジョイキー";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = global::Ralnetra.NexPad.Properties.Settings.Default.Direction4Way;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Ralnetra.NexPad.Properties.Settings.Default, "Direction4Way", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox1.Location = new System.Drawing.Point(171, 292);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(91, 16);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "4方向キー(&W)";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.comboBoxJoy4);
            this.groupBox4.Controls.Add(this.comboBoxJoy1);
            this.groupBox4.Controls.Add(this.comboBoxJoy3);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.comboBoxJoy2);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.comboBoxJoy6);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.comboBoxJoy5);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new System.Drawing.Point(6, 167);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(320, 117);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ボタン";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "ボタン4(&4)";
            // 
            // comboBoxJoy4
            // 
            this.comboBoxJoy4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoy4.FormattingEnabled = true;
            this.comboBoxJoy4.Location = new System.Drawing.Point(8, 30);
            this.comboBoxJoy4.Name = "comboBoxJoy4";
            this.comboBoxJoy4.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoy4.TabIndex = 13;
            // 
            // comboBoxJoy1
            // 
            this.comboBoxJoy1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoy1.FormattingEnabled = true;
            this.comboBoxJoy1.Location = new System.Drawing.Point(8, 86);
            this.comboBoxJoy1.Name = "comboBoxJoy1";
            this.comboBoxJoy1.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoy1.TabIndex = 19;
            // 
            // comboBoxJoy3
            // 
            this.comboBoxJoy3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoy3.FormattingEnabled = true;
            this.comboBoxJoy3.Location = new System.Drawing.Point(234, 86);
            this.comboBoxJoy3.Name = "comboBoxJoy3";
            this.comboBoxJoy3.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoy3.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "ボタン1(&1)";
            // 
            // comboBoxJoy2
            // 
            this.comboBoxJoy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoy2.FormattingEnabled = true;
            this.comboBoxJoy2.Location = new System.Drawing.Point(120, 86);
            this.comboBoxJoy2.Name = "comboBoxJoy2";
            this.comboBoxJoy2.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoy2.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(232, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 12);
            this.label15.TabIndex = 16;
            this.label15.Text = "ボタン6(&6)";
            // 
            // comboBoxJoy6
            // 
            this.comboBoxJoy6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoy6.FormattingEnabled = true;
            this.comboBoxJoy6.Location = new System.Drawing.Point(234, 30);
            this.comboBoxJoy6.Name = "comboBoxJoy6";
            this.comboBoxJoy6.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoy6.TabIndex = 17;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(118, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 12);
            this.label14.TabIndex = 14;
            this.label14.Text = "ボタン5(&5)";
            // 
            // comboBoxJoy5
            // 
            this.comboBoxJoy5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoy5.FormattingEnabled = true;
            this.comboBoxJoy5.Location = new System.Drawing.Point(120, 30);
            this.comboBoxJoy5.Name = "comboBoxJoy5";
            this.comboBoxJoy5.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoy5.TabIndex = 15;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(118, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "ボタン2(&2)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(232, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "ボタン3(&3)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.comboBoxJoyUp);
            this.groupBox3.Controls.Add(this.comboBoxJoyDown);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.comboBoxJoyLeft);
            this.groupBox3.Controls.Add(this.comboBoxJoyStart);
            this.groupBox3.Controls.Add(this.comboBoxJoyRight);
            this.groupBox3.Controls.Add(this.comboBoxJoySelect);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 155);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "方向キー";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "セレクト(&S)";
            // 
            // comboBoxJoyUp
            // 
            this.comboBoxJoyUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoyUp.FormattingEnabled = true;
            this.comboBoxJoyUp.Location = new System.Drawing.Point(120, 53);
            this.comboBoxJoyUp.Name = "comboBoxJoyUp";
            this.comboBoxJoyUp.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoyUp.TabIndex = 5;
            // 
            // comboBoxJoyDown
            // 
            this.comboBoxJoyDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoyDown.FormattingEnabled = true;
            this.comboBoxJoyDown.Location = new System.Drawing.Point(120, 126);
            this.comboBoxJoyDown.Name = "comboBoxJoyDown";
            this.comboBoxJoyDown.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoyDown.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(232, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "スタート(&T)";
            // 
            // comboBoxJoyLeft
            // 
            this.comboBoxJoyLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoyLeft.FormattingEnabled = true;
            this.comboBoxJoyLeft.Location = new System.Drawing.Point(6, 88);
            this.comboBoxJoyLeft.Name = "comboBoxJoyLeft";
            this.comboBoxJoyLeft.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoyLeft.TabIndex = 7;
            // 
            // comboBoxJoyStart
            // 
            this.comboBoxJoyStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoyStart.FormattingEnabled = true;
            this.comboBoxJoyStart.Location = new System.Drawing.Point(234, 30);
            this.comboBoxJoyStart.Name = "comboBoxJoyStart";
            this.comboBoxJoyStart.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoyStart.TabIndex = 3;
            // 
            // comboBoxJoyRight
            // 
            this.comboBoxJoyRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoyRight.FormattingEnabled = true;
            this.comboBoxJoyRight.Location = new System.Drawing.Point(234, 88);
            this.comboBoxJoyRight.Name = "comboBoxJoyRight";
            this.comboBoxJoyRight.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoyRight.TabIndex = 9;
            // 
            // comboBoxJoySelect
            // 
            this.comboBoxJoySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJoySelect.FormattingEnabled = true;
            this.comboBoxJoySelect.Location = new System.Drawing.Point(6, 30);
            this.comboBoxJoySelect.Name = "comboBoxJoySelect";
            this.comboBoxJoySelect.Size = new System.Drawing.Size(80, 20);
            this.comboBoxJoySelect.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "左(&L)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(118, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "上(&U)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(118, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "下(&D)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(232, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "右(&R)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 293);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(97, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "中心スペース[%](&C)";
            // 
            // textBoxDirectionSpace
            // 
            this.textBoxDirectionSpace.Location = new System.Drawing.Point(115, 290);
            this.textBoxDirectionSpace.Name = "textBoxDirectionSpace";
            this.textBoxDirectionSpace.ReadOnly = true;
            this.textBoxDirectionSpace.Size = new System.Drawing.Size(37, 19);
            this.textBoxDirectionSpace.TabIndex = 4;
            // 
            // trackBarDirectionSpace
            // 
            this.trackBarDirectionSpace.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Ralnetra.NexPad.Properties.Settings.Default, "DirectionSpace", true));
            this.trackBarDirectionSpace.Location = new System.Drawing.Point(8, 315);
            this.trackBarDirectionSpace.Maximum = 75;
            this.trackBarDirectionSpace.Minimum = 5;
            this.trackBarDirectionSpace.Name = "trackBarDirectionSpace";
            this.trackBarDirectionSpace.Size = new System.Drawing.Size(144, 45);
            this.trackBarDirectionSpace.TabIndex = 3;
            this.trackBarDirectionSpace.TickFrequency = 5;
            this.toolTip.SetToolTip(this.trackBarDirectionSpace, "中心スペースとはタッチしても何も反応しない領域です。");
            this.trackBarDirectionSpace.Value = global::Ralnetra.NexPad.Properties.Settings.Default.DirectionSpace;
            this.trackBarDirectionSpace.ValueChanged += new System.EventHandler(this.trackBarDirectionSpace_ValueChanged);
            // 
            // tabPageTouchPad
            // 
            this.tabPageTouchPad.BackColor = System.Drawing.Color.Transparent;
            this.tabPageTouchPad.Controls.Add(this.checkBoxWheelReverse);
            this.tabPageTouchPad.Controls.Add(this.label1);
            this.tabPageTouchPad.Controls.Add(this.label3);
            this.tabPageTouchPad.Controls.Add(this.label2);
            this.tabPageTouchPad.Controls.Add(this.textBoxTouchPadSensitivity);
            this.tabPageTouchPad.Controls.Add(this.textBoxMouseSpeed);
            this.tabPageTouchPad.Controls.Add(this.textBoxSpace);
            this.tabPageTouchPad.Controls.Add(this.trackBarTouchPadSensitivity);
            this.tabPageTouchPad.Controls.Add(this.trackBarMouseSpeed);
            this.tabPageTouchPad.Controls.Add(this.trackBarActionSpace);
            this.tabPageTouchPad.Controls.Add(this.panelPad);
            this.tabPageTouchPad.Location = new System.Drawing.Point(4, 22);
            this.tabPageTouchPad.Name = "tabPageTouchPad";
            this.tabPageTouchPad.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTouchPad.Size = new System.Drawing.Size(332, 365);
            this.tabPageTouchPad.TabIndex = 0;
            this.tabPageTouchPad.Text = "タッチパッド";
            // 
            // checkBoxWheelReverse
            // 
            this.checkBoxWheelReverse.AutoSize = true;
            this.checkBoxWheelReverse.Checked = global::Ralnetra.NexPad.Properties.Settings.Default.TouchPadWheelReverse;
            this.checkBoxWheelReverse.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchPadWheelReverse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxWheelReverse.Location = new System.Drawing.Point(184, 275);
            this.checkBoxWheelReverse.Name = "checkBoxWheelReverse";
            this.checkBoxWheelReverse.Size = new System.Drawing.Size(146, 16);
            this.checkBoxWheelReverse.TabIndex = 10;
            this.checkBoxWheelReverse.Text = "ホイールの方向を反転(&R)";
            this.toolTip.SetToolTip(this.checkBoxWheelReverse, "チェックすると通常のタッチによるスクロール方向とは\r\n反対(ノートPCのタッチパッドと同じ方向)にスクロールさせます。");
            this.checkBoxWheelReverse.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ボタン スペース[%](&S)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 279);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "滑らかさ(&T)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 203);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "移動速度(&M)";
            // 
            // textBoxTouchPadSensitivity
            // 
            this.textBoxTouchPadSensitivity.Location = new System.Drawing.Point(115, 276);
            this.textBoxTouchPadSensitivity.Name = "textBoxTouchPadSensitivity";
            this.textBoxTouchPadSensitivity.ReadOnly = true;
            this.textBoxTouchPadSensitivity.Size = new System.Drawing.Size(37, 19);
            this.textBoxTouchPadSensitivity.TabIndex = 9;
            // 
            // textBoxMouseSpeed
            // 
            this.textBoxMouseSpeed.Location = new System.Drawing.Point(289, 200);
            this.textBoxMouseSpeed.Name = "textBoxMouseSpeed";
            this.textBoxMouseSpeed.ReadOnly = true;
            this.textBoxMouseSpeed.Size = new System.Drawing.Size(37, 19);
            this.textBoxMouseSpeed.TabIndex = 6;
            // 
            // textBoxSpace
            // 
            this.textBoxSpace.Location = new System.Drawing.Point(115, 200);
            this.textBoxSpace.Name = "textBoxSpace";
            this.textBoxSpace.ReadOnly = true;
            this.textBoxSpace.Size = new System.Drawing.Size(37, 19);
            this.textBoxSpace.TabIndex = 3;
            // 
            // trackBarTouchPadSensitivity
            // 
            this.trackBarTouchPadSensitivity.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Ralnetra.NexPad.Properties.Settings.Default, "MouseSensitivity", true));
            this.trackBarTouchPadSensitivity.LargeChange = 1;
            this.trackBarTouchPadSensitivity.Location = new System.Drawing.Point(8, 301);
            this.trackBarTouchPadSensitivity.Name = "trackBarTouchPadSensitivity";
            this.trackBarTouchPadSensitivity.Size = new System.Drawing.Size(144, 45);
            this.trackBarTouchPadSensitivity.TabIndex = 8;
            this.toolTip.SetToolTip(this.trackBarTouchPadSensitivity, "タッチしているときの指の位置の揺らぎを\r\nどれくらい吸収するかを指定します。");
            this.trackBarTouchPadSensitivity.Value = global::Ralnetra.NexPad.Properties.Settings.Default.MouseSensitivity;
            this.trackBarTouchPadSensitivity.ValueChanged += new System.EventHandler(this.trackBarTouchPadSensitivity_ValueChanged);
            // 
            // trackBarMouseSpeed
            // 
            this.trackBarMouseSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Ralnetra.NexPad.Properties.Settings.Default, "MouseSpeed", true));
            this.trackBarMouseSpeed.LargeChange = 1;
            this.trackBarMouseSpeed.Location = new System.Drawing.Point(182, 225);
            this.trackBarMouseSpeed.Minimum = 1;
            this.trackBarMouseSpeed.Name = "trackBarMouseSpeed";
            this.trackBarMouseSpeed.Size = new System.Drawing.Size(144, 45);
            this.trackBarMouseSpeed.TabIndex = 5;
            this.trackBarMouseSpeed.Value = global::Ralnetra.NexPad.Properties.Settings.Default.MouseSpeed;
            this.trackBarMouseSpeed.ValueChanged += new System.EventHandler(this.trackBarMouseSpeed_ValueChanged);
            // 
            // trackBarActionSpace
            // 
            this.trackBarActionSpace.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Ralnetra.NexPad.Properties.Settings.Default, "ActionSpace", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarActionSpace.Location = new System.Drawing.Point(8, 225);
            this.trackBarActionSpace.Maximum = 25;
            this.trackBarActionSpace.Minimum = 5;
            this.trackBarActionSpace.Name = "trackBarActionSpace";
            this.trackBarActionSpace.Size = new System.Drawing.Size(144, 45);
            this.trackBarActionSpace.TabIndex = 2;
            this.trackBarActionSpace.TickFrequency = 5;
            this.trackBarActionSpace.Value = global::Ralnetra.NexPad.Properties.Settings.Default.ActionSpace;
            this.trackBarActionSpace.ValueChanged += new System.EventHandler(this.trackBarActionSpace_ValueChanged);
            // 
            // panelPad
            // 
            this.panelPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelPad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPad.Controls.Add(this.comboBoxTopLeft);
            this.panelPad.Controls.Add(this.comboBoxTopRight);
            this.panelPad.Controls.Add(this.comboBoxLeftUp);
            this.panelPad.Controls.Add(this.comboBoxBottomRight);
            this.panelPad.Controls.Add(this.comboBoxBottomLeft);
            this.panelPad.Controls.Add(this.comboBoxLeftDown);
            this.panelPad.Controls.Add(this.comboBoxRight);
            this.panelPad.Controls.Add(this.comboBoxMiddle);
            this.panelPad.Controls.Add(this.comboBoxBottom);
            this.panelPad.Location = new System.Drawing.Point(6, 6);
            this.panelPad.Name = "panelPad";
            this.panelPad.Padding = new System.Windows.Forms.Padding(3);
            this.panelPad.Size = new System.Drawing.Size(320, 188);
            this.panelPad.TabIndex = 0;
            this.panelPad.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPad_Paint);
            // 
            // comboBoxTopLeft
            // 
            this.comboBoxTopLeft.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionTopLeft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxTopLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTopLeft.FormattingEnabled = true;
            this.comboBoxTopLeft.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxTopLeft.Location = new System.Drawing.Point(6, 6);
            this.comboBoxTopLeft.Name = "comboBoxTopLeft";
            this.comboBoxTopLeft.Size = new System.Drawing.Size(80, 20);
            this.comboBoxTopLeft.TabIndex = global::Ralnetra.NexPad.Properties.Settings.Default.TouchActionTopLeft;
            // 
            // comboBoxTopRight
            // 
            this.comboBoxTopRight.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionTopRight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxTopRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTopRight.FormattingEnabled = true;
            this.comboBoxTopRight.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxTopRight.Location = new System.Drawing.Point(230, 6);
            this.comboBoxTopRight.Name = "comboBoxTopRight";
            this.comboBoxTopRight.Size = new System.Drawing.Size(80, 20);
            this.comboBoxTopRight.TabIndex = 2;
            // 
            // comboBoxLeftUp
            // 
            this.comboBoxLeftUp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionLeftUp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxLeftUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftUp.FormattingEnabled = true;
            this.comboBoxLeftUp.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxLeftUp.Location = new System.Drawing.Point(6, 56);
            this.comboBoxLeftUp.Name = "comboBoxLeftUp";
            this.comboBoxLeftUp.Size = new System.Drawing.Size(80, 20);
            this.comboBoxLeftUp.TabIndex = 3;
            // 
            // comboBoxBottomRight
            // 
            this.comboBoxBottomRight.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionBottomRight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxBottomRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBottomRight.FormattingEnabled = true;
            this.comboBoxBottomRight.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxBottomRight.Location = new System.Drawing.Point(230, 156);
            this.comboBoxBottomRight.Name = "comboBoxBottomRight";
            this.comboBoxBottomRight.Size = new System.Drawing.Size(80, 20);
            this.comboBoxBottomRight.TabIndex = 8;
            // 
            // comboBoxBottomLeft
            // 
            this.comboBoxBottomLeft.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionBottomLeft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxBottomLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBottomLeft.FormattingEnabled = true;
            this.comboBoxBottomLeft.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxBottomLeft.Location = new System.Drawing.Point(6, 156);
            this.comboBoxBottomLeft.Name = "comboBoxBottomLeft";
            this.comboBoxBottomLeft.Size = new System.Drawing.Size(80, 20);
            this.comboBoxBottomLeft.TabIndex = 6;
            // 
            // comboBoxLeftDown
            // 
            this.comboBoxLeftDown.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionLeftDown", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxLeftDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftDown.FormattingEnabled = true;
            this.comboBoxLeftDown.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxLeftDown.Location = new System.Drawing.Point(6, 106);
            this.comboBoxLeftDown.Name = "comboBoxLeftDown";
            this.comboBoxLeftDown.Size = new System.Drawing.Size(80, 20);
            this.comboBoxLeftDown.TabIndex = 5;
            // 
            // comboBoxRight
            // 
            this.comboBoxRight.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionRight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRight.FormattingEnabled = true;
            this.comboBoxRight.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxRight.Location = new System.Drawing.Point(230, 81);
            this.comboBoxRight.Name = "comboBoxRight";
            this.comboBoxRight.Size = new System.Drawing.Size(80, 20);
            this.comboBoxRight.TabIndex = 4;
            // 
            // comboBoxMiddle
            // 
            this.comboBoxMiddle.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionTopMiddle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxMiddle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMiddle.FormattingEnabled = true;
            this.comboBoxMiddle.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxMiddle.Location = new System.Drawing.Point(118, 6);
            this.comboBoxMiddle.Name = "comboBoxMiddle";
            this.comboBoxMiddle.Size = new System.Drawing.Size(80, 20);
            this.comboBoxMiddle.TabIndex = 1;
            // 
            // comboBoxBottom
            // 
            this.comboBoxBottom.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.NexPad.Properties.Settings.Default, "TouchActionBottom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxBottom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBottom.FormattingEnabled = true;
            this.comboBoxBottom.Items.AddRange(new object[] {
            "なし",
            "ホイール",
            "チルト",
            "左クリック",
            "右クリック",
            "中クリック",
            "X1ボタン",
            "X2ボタン",
            "Ctrl",
            "Shift"});
            this.comboBoxBottom.Location = new System.Drawing.Point(118, 156);
            this.comboBoxBottom.Name = "comboBoxBottom";
            this.comboBoxBottom.Size = new System.Drawing.Size(80, 20);
            this.comboBoxBottom.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelVersion);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(332, 365);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "全般";
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(6, 350);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(139, 12);
            this.labelVersion.TabIndex = 7;
            this.labelVersion.Text = "NexPad {0} (C)2010 Hanako Sato\r\n";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.buttonReset);
            this.groupBox2.Controls.Add(this.buttonLoad);
            this.groupBox2.Controls.Add(this.buttonSave);
            this.groupBox2.Location = new System.Drawing.Point(6, 240);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 107);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "設定";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(126, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "名前を付けて設定を保存";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(84, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "設定を読み込み";
            // 
            // buttonReset
            // 
            this.buttonReset.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonReset.Location = new System.Drawing.Point(165, 76);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(149, 23);
            this.buttonReset.TabIndex = 4;
            this.buttonReset.Text = "初期値に戻す(&S)";
            this.toolTip.SetToolTip(this.buttonReset, "すべての設定を初期値に戻します。\r\n※タッチパッドの大きさ、位置も初期化します。");
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(239, 47);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.TabIndex = 3;
            this.buttonLoad.Text = "参照(&E)...";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(239, 18);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "参照(&R)...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.textBoxOpacity);
            this.groupBox1.Controls.Add(this.trackBarOpacity);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 148);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示/動作";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = global::Ralnetra.NexPad.Properties.Settings.Default.DisableEmergency;
            this.checkBox3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Ralnetra.NexPad.Properties.Settings.Default, "DisableEmergency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox3.Location = new System.Drawing.Point(6, 116);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(177, 16);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "緊急ボタン機能を無効にする(&M)";
            this.toolTip.SetToolTip(this.checkBox3, "円形ボタンの緊急機能を無効にします。\r\n3回タップするとAlt+Tab、4回タップするとWin+Lキーを実行します。\r\nフルスクリーンゲーム中でも動作するようになっています(一部非対応あり)ので、\r\nスレートPCのようにESCキーが押せない状況の場合などに便利です。");
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = global::Ralnetra.NexPad.Properties.Settings.Default.AllowFullScreen;
            this.checkBox2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Ralnetra.NexPad.Properties.Settings.Default, "AllowFullScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox2.Location = new System.Drawing.Point(8, 94);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(302, 16);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "フルスクリーンアプリ実行中もタッチパッドを裏で動作させる(&F)";
            this.toolTip.SetToolTip(this.checkBox2, "この設定のON/OFFにかかわらず、フルスクリーンのゲーム実行中は\r\nタッチパッドは表示されません。");
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(143, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "タッチパッドの不透明度[%](&O)";
            // 
            // textBoxOpacity
            // 
            this.textBoxOpacity.Location = new System.Drawing.Point(276, 18);
            this.textBoxOpacity.Name = "textBoxOpacity";
            this.textBoxOpacity.ReadOnly = true;
            this.textBoxOpacity.Size = new System.Drawing.Size(37, 19);
            this.textBoxOpacity.TabIndex = 2;
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Ralnetra.NexPad.Properties.Settings.Default, "FormOpacity", true));
            this.trackBarOpacity.LargeChange = 10;
            this.trackBarOpacity.Location = new System.Drawing.Point(8, 43);
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.Minimum = 1;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(305, 45);
            this.trackBarOpacity.TabIndex = 1;
            this.trackBarOpacity.TickFrequency = 5;
            this.trackBarOpacity.Value = global::Ralnetra.NexPad.Properties.Settings.Default.FormOpacity;
            this.trackBarOpacity.ValueChanged += new System.EventHandler(this.trackBarOpacity_ValueChanged);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPageTouchPad);
            this.tabControl.Controls.Add(this.tabPageJoyKey);
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(340, 391);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 0;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 431);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "設定";
            this.tabPageJoyKey.ResumeLayout(false);
            this.tabPageJoyKey.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDirectionSpace)).EndInit();
            this.tabPageTouchPad.ResumeLayout(false);
            this.tabPageTouchPad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTouchPadSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMouseSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarActionSpace)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// コンボボックスに表示するキーのデータ
        /// </summary>
        private class KeyData
        {
            /// <summary>
            /// 表示名
            /// </summary>
            public string Key
            {
                // Holds the enum name; it is both the text shown in the combo list and the sort
                // key.
                get;
                private set;
            }

            /// <summary>
            /// キー
            /// </summary>
            public Keys Value
            {
                // Holds the Keys value that the combo's SelectedValue binding writes into the
                // settings.
                get;
                private set;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public KeyData(Keys key)
            {
                // ToString gives the enum member name, such as "Space" or "F5".
                Key = key.ToString();
                Value = key;
            }
        }

    }
}
