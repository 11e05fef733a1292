/*
 * Shows a small dialog of switches that choose which details appear in tip balloons. The
 * constructor builds the controls, then loads each switch from a static field on MainForm.
 * Pressing Close copies every switch back to the same field and closes, so changes only take
 * effect through that button.
 */
using System;
using System.Windows.Forms;

namespace velmelix
{
    #region CLASS
    public partial class ShowTips : Form
    {
        #region Constructor, Destructor

        public ShowTips()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the switches are created there; this
            // replaces the designer default of every switch checked.
            ReadSettings();
        }

        #endregion

        #region EVENTS

        private void BtnClose_Click( object sender, EventArgs e )
        {
            // The current switch states are written back as they are, with no cancel path.
            MainForm.showFavTipCategory = chkCategory.Checked;
            MainForm.showFavTipDescription = chkDescription.Checked;
            MainForm.showFavTipAddress = chkAddress.Checked;
            MainForm.showFavTipLink = chkLink.Checked;
            MainForm.showFavTipElevation = chkElevation.Checked;
            MainForm.showFavTipLocation = chkLocation.Checked;
            MainForm.showInfoLabels = chkLabels.Checked;

            this.Close();
        }

        #endregion

        #region METHODS

        private void ReadSettings()
        {
            // This mirrors BtnClose_Click: each switch reads the same MainForm field it is later
            // saved to.
            chkCategory.Checked = MainForm.showFavTipCategory;
            chkDescription.Checked = MainForm.showFavTipDescription;
            chkAddress.Checked = MainForm.showFavTipAddress;
            chkLink.Checked = MainForm.showFavTipLink;
            chkElevation.Checked = MainForm.showFavTipElevation;
            chkLocation.Checked = MainForm.showFavTipLocation;
            chkLabels.Checked = MainForm.showInfoLabels;
        }
        #endregion
    }
    #endregion
}
