/*
 * Shows a borderless, topmost popup list of strings under a host text box. Each item is read as
 * fixed-width: its first 40 characters are the value and the rest is the key. Pressing Enter or
 * double-clicking writes the trimmed value into MenuHostTextBox and, when KeyTextBox is set and
 * expert mode is off, the key into KeyTextBox, then calls setVisible with the host box's name. The
 * caller must assign MenuHostTextBox and setVisible before the user commits a pick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValteLor
{
    public partial class KVMenu : Form
    {
        public Overpass.dlgMenuVisible setVisible;
        List<string> itemsList = new List<string>();
        TextBox menuHostTextBox;
        TextBox keyTextBox;
        Rectangle hostTextBoxPosition;

        /// <summary>
        /// Assigning a different list instance rebinds the ListBox; assigning the current instance
        /// again does not rebind.
        /// </summary>
        public List<string> ItemsList
        {
            get => itemsList;
            set
            {
                if (value != itemsList)
                {
                    itemsList = value;
                    KVmenuListBox.DataSource = itemsList;
                    KVmenuListBox.Refresh();
                }
            }
        }
        public TextBox MenuHostTextBox { get => menuHostTextBox; set => menuHostTextBox = value; }
        public TextBox KeyTextBox
        {
            get => keyTextBox; set
            {
                keyTextBox = value;
            }
        }
        public Rectangle HostTextBoxPosition
        {
            get => hostTextBoxPosition;
            set => hostTextBoxPosition = value;
        }
        public KVMenu()
        {
            InitializeComponent();
            KVmenuListBox.Items.Clear();
        }

        public void SetMenuLocationAndWidth(TextBox t)
        {
            if (t != null)
            {
                Width = t.Width;
                // The text box location is relative to its parent, so the parent converts it to
                // screen coordinates; t.Parent must not be null.
                Point p = t.Parent.PointToScreen(t.Location);
                int x = p.X;
                // Subtracting one pixel makes the list overlap the field's bottom edge.
                int y = p.Y + t.Height - 1;
                this.Location = new Point(x, y);
                this.BringToFront();
            }
        }
        /// <summary>
        /// Returns everything after column 40. For example, a 45-character item yields its last 5
        /// characters, and an item of 40 or fewer yields an empty string.
        /// </summary>
        private string getKeyFromValue(string p_value)
        {
            if (p_value.Length > 40)
            {
                return (p_value.Substring(40));
            }
            else
            {
                return "";
            }
        }
        private void KVmenuListBoxItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Hide();
            }
            if (e.KeyChar == (char)13)
            {
                // Padding to 40 first keeps Substring from throwing on short items: "abc" pads to
                // 40 characters, is cut to 40, and trims back to "abc".
                MenuHostTextBox.Text = KVmenuListBox.GetItemText(KVmenuListBox.SelectedItem).PadRight(40).Substring(0, 40).Trim();
                string currVal = MenuHostTextBox.Text;
                if (KeyTextBox != null && !Overpass.ExpertMode)
                {
                    KeyTextBox.Text = getKeyFromValue(KVmenuListBox.GetItemText(KVmenuListBox.SelectedItem)).Trim();
                }
                MenuHostTextBox.Text = currVal;
                setVisible(MenuHostTextBox.Name);
            }
        }

        private void KVmenuListBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Requiring focus keeps selection changes made without user focus, such as rebinding,
            // from writing the key box. Unlike the Enter path, the key is not trimmed here.
            if (KVmenuListBox.Focused && KeyTextBox != null && !Overpass.ExpertMode)
            {
                string newVal = KVmenuListBox.GetItemText(KVmenuListBox.SelectedItem);
                KeyTextBox.Text = getKeyFromValue(newVal);
            }
        }

        private void KVmenuListBoxItems_Click(object sender, EventArgs e)
        {
            if (KVmenuListBox.Focused && KeyTextBox != null && !Overpass.ExpertMode)
            {
                string newVal = KVmenuListBox.GetItemText(KVmenuListBox.SelectedItem);
                KeyTextBox.Text = getKeyFromValue(newVal);
            }
        }

        private void KVmenuListBoxItems_DoubleClick(object sender, EventArgs e)
        {
            MenuHostTextBox.Text = KVmenuListBox.GetItemText(KVmenuListBox.SelectedItem).PadRight(40).Substring(0, 40).Trim();
            if (KeyTextBox != null && !Overpass.ExpertMode)
            {
                KeyTextBox.Text = getKeyFromValue(KVmenuListBox.GetItemText(KVmenuListBox.SelectedItem));
            }
            setVisible(MenuHostTextBox.Name);
        }

        /// <summary>
        /// Passes an empty name to setVisible, unlike a commit, which passes the host box's name.
        /// </summary>
        private void KVmenuListBox_MouseLeave(object sender, EventArgs e)
        {
            setVisible("");
        }
    }
}
