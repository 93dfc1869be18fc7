/*
 * Settings dialog for the drive gauge. It lists the ready drives, shows localized captions, and
 * exposes drive, refresh interval, zero level and scale as properties. The caller fills these
 * properties before showing the dialog and reads them back after OK. Values pass through the
 * designer's controls, so the numeric ranges set there bound what can be entered.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Calmetro.Sage;

namespace DirUsage
{
    public partial class settingsWindow : Form
    {

        public settingsWindow()
        {
            InitializeComponent();
            populateDriveList();
            setLabels();

        }

        private void setLabels()
        {
            Text = Language.GetString("Settings", "Settings");

            groupBoxGeneral.Text = Language.GetString("General", "General");
            // The trailing colon is added here, so the translated text itself carries none.
            labelChooseDrive.Text = string.Format("{0} :", Language.GetString("ChooseDrive", "Choose drive"));
            labelRefreshTime.Text = string.Format("{0} :", Language.GetString("RefreshTime", "Refresh interval"));

            groupBoxAppearance.Text = Language.GetString("Appearance", "Appearance");
            labelZeroLevel.Text = string.Format("{0} :", Language.GetString("ZeroLevel", "Zero pixel"));
            labelImageScaling.Text = string.Format("{0} :", Language.GetString("ImageScaling", "Image scaling"));

            buttonOK.Text = Language.GetString("OK", "OK");
            buttonCancel.Text = Language.GetString("Cancel", "Cancel");

        }

        private void populateDriveList()
        {
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.IsReady)
                {
                    // Items use DriveInfo.ToString, the same form the gauge stores, so the
                    // DriveLetter setter's IndexOf can match. Every ready drive is listed, not
                    // only fixed ones.
                    comboBoxChooseDrive.Items.Add(drive.ToString());
                }
            }
        }

        public string DriveLetter
        {
            get
            {
                return comboBoxChooseDrive.Text;
            }
            set
            {
                // A name that isn't in the list gives IndexOf -1, which clears the selection, and
                // the getter then returns an empty string.
                comboBoxChooseDrive.SelectedIndex = comboBoxChooseDrive.Items.IndexOf(value);
            }
        }

        public int RefreshInterval
        {
            get
            {
                return Convert.ToInt32(numericUpDownRefreshTime.Value);
            }
            set
            {
                // Assigning a value outside the control's range (1000 to 86400000 here, -2000 to
                // 2000 for zero level) makes NumericUpDown throw ArgumentOutOfRangeException.
                numericUpDownRefreshTime.Value = value;
            }
        }

        public int ZeroLevel
        {
            get
            {
                return Convert.ToInt32(numericUpDownZeroLevel.Value);
            }
            set
            {
                numericUpDownZeroLevel.Value = value;
            }
        }

        public float Scaling
        {
            get
            {
                return decimal.ToSingle(numericUpDownScaling.Value);
            }
            set
            {
                this.numericUpDownScaling.Value = Convert.ToDecimal(value);
            }
        }

        private void control_TextChanged(object sender, EventArgs e)
        {
            this.buttonOK.Enabled = true;
        }

        internal DialogResult ShowDialog(Point cursorPoint)
        {
            // Centres the form on the cursor: a 300-pixel-wide form at cursor X 500 gets Left 350.
            // StartPosition is Manual in the designer, so this position is kept.
            Left = cursorPoint.X - this.Width / 2;
            Top = cursorPoint.Y - this.Height / 2;
            return base.ShowDialog();
        }
 

    }
}
