/*
 * Displays a finished web request in three read-only boxes: the request text, the status and the
 * full response body. Both copy buttons put the response text on the clipboard.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using velmelix;
using Newtonsoft.Json.Linq;

namespace ValteLor
{
    public partial class ShowWebRequest : Form
    {
        public ShowWebRequest(string p_request, HttpStatusCode p_status, Stream p_response)
        {
            InitializeComponent();
            fillTexts(p_request, p_status, p_response);
        }
        /// <summary>
        /// The response is read from the stream's current position to its end. The status box shows
        /// the enum name, for example NotFound rather than 404.
        /// </summary>
        public void fillTexts(string p_request, HttpStatusCode p_status, Stream p_response)
        {
            txbRequest.Text = p_request;
            txbStatus.Text = p_status.ToString();
            StreamReader sr = new StreamReader(p_response);
            txbResponse.Text = sr.ReadToEnd();
        }

        void BtnOkClick(object sender, EventArgs e)
        {
            Close();
        }

        void BtnCopyResponseClick(object sender, EventArgs e)
        {
            // Shared by both copy buttons.
            Clipboard.SetDataObject(txbResponse.Text);
        }
    }
}
