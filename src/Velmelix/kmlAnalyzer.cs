/*
 * Counts the waypoints, line tracks and gx tracks in a KML file and lets the user start an import
 * for each kind that is present. The path comes from the constructor or from a file dialog, and
 * analyze fills three counts that enable the matching Select buttons and drive KmlAnalyzerShown.
 * Each import dialog that returns OK sets a static flag on MainForm and disables its button. The
 * form closes itself once no button is left enabled, and when exactly one item is found, Shown
 * runs that import at once and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace velmelix
{
	public partial class kmlAnalyzer : Form
  {
    /// <summary>
    /// Set when the file dialog is cancelled, so the form closes as soon as it is shown.
    /// </summary>
    private bool stop;
    /// <summary>
    /// True during the automatic single-item import, so the click handlers leave closing to
    /// KmlAnalyzerShown.
    /// </summary>
    private bool instantSelect;
    private int aantalWpt;
    private int aantalTrk;
    private int aantalGxTrk;
    
    #region constructors, destructors, dispose
    public kmlAnalyzer(string p_kmlFile)
    {
      InitializeComponent();
      if (p_kmlFile != string.Empty)
      {
        txbKmlFile.Text = p_kmlFile;
        analyze();
      }
      else 
      { 
        // With no path given, the file dialog opens before the form is shown; sender and args are
        // not used.
        BtnSelectFileClick(null, null);
      }
    }
    #endregion
    
    private void analyze()
    {
      StreamReader sr = new StreamReader(txbKmlFile.Text.Trim());
      string st = sr.ReadToEnd();
      sr.Close();
      // Counts closing tags as plain text anywhere in the file, so a file with two closing Point
      // tags gives 2.
      MatchCollection wptMatches = Regex.Matches(st, @"</Point>");
      aantalWpt = wptMatches.Count;
      MatchCollection trkMatches = Regex.Matches(st, @"</LineString>");
      aantalTrk = trkMatches.Count;
      MatchCollection gxTrkMatches = Regex.Matches(st, @"</gx:Track>");
      aantalGxTrk = gxTrkMatches.Count;
      
      txbWpt.Text = aantalWpt.ToString();
      txbTrk.Text = aantalTrk.ToString();
      txbGxTrk.Text = aantalGxTrk.ToString();
      btnWpt.Enabled = aantalWpt > 0;
      btnTrk.Enabled = aantalTrk > 0;
      btnGxTrk.Enabled = aantalGxTrk > 0;
    }
    
    void BtnWptClick(object sender, EventArgs e)
    {
      if (txbKmlFile.Text.Trim() != string.Empty)
      {
        importKmlPoints iKlpForm = new importKmlPoints(txbKmlFile.Text.Trim());
        DialogResult res = iKlpForm.ShowDialog();
        if (res == DialogResult.OK) 
        {
          MainForm.WptImported = true;
          btnWpt.Enabled = false;
        }
      }
      // Closes once every button is disabled, whether by a zero count or by a finished import.
      if (!instantSelect && !btnWpt.Enabled && !btnTrk.Enabled && !btnGxTrk.Enabled) Close();
    }
    
    void BtnTrkClick(object sender, EventArgs e)
    {
      if (txbKmlFile.Text.Trim() != string.Empty)
      {
        importKmlFile iGxTrk = new importKmlFile(txbKmlFile.Text.Trim(), "trk");
        DialogResult res = iGxTrk.ShowDialog();
        if (res == DialogResult.OK) 
        {
          MainForm.TrkImported = true;
          btnTrk.Enabled = false;
        }
      }
      if (!instantSelect && !btnWpt.Enabled && !btnTrk.Enabled && !btnGxTrk.Enabled) Close();
    }
    
    void BtnRteClick(object sender, EventArgs e)
    {
      if (txbKmlFile.Text.Trim() != string.Empty)
      {
        importKmlFile iGxTrk = new importKmlFile(txbKmlFile.Text.Trim(), "trk");
        DialogResult res = iGxTrk.ShowDialog();
        if (res == DialogResult.OK) 
        {
          MainForm.gpxRteImported = true;
          btnGxTrk.Enabled = false;
        }
      }
      if (!instantSelect && !btnWpt.Enabled && !btnTrk.Enabled && !btnGxTrk.Enabled) Close();
    }
    
    void BtnCloseClick(object sender, EventArgs e)
    {
      Close();
    }
    
    void BtnSelectFileClick(object sender, EventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = "KML files|*.kml";
      openFileDialog.InitialDirectory = MainForm.tracksFolder;
      openFileDialog.Title = "Open KML file";
      DialogResult res = openFileDialog.ShowDialog();
      if (res == DialogResult.OK && openFileDialog.FileName != string.Empty) 
      { 
        txbKmlFile.Text = openFileDialog.FileName;
        analyze();
      } else {
        stop = true;
      }
    }
    
    void KmlAnalyzerShown(object sender, EventArgs e)
    {
      // Counts of 0, 1 and 0 total 1, so only BtnTrkClick runs; counts of 2, 0 and 0 total 2, and
      // the user chooses.
      if ((aantalWpt + aantalTrk + aantalGxTrk) == 1)
      { 
        instantSelect = true;
        if (aantalWpt == 1) BtnWptClick(null, null);
        if (aantalTrk == 1) BtnTrkClick(null, null);
        if (aantalGxTrk == 1) BtnRteClick(null, null);
        Close();
      }
      if (stop) Close();
    }
  }
}
