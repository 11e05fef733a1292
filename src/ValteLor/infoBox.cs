/*
 * Gives callers one static entry point for modal message dialogs: each Display overload builds a
 * MessageForm from its own arguments and returns the DialogResult from that form's ShowDialog
 * call. Arguments go to the MessageForm constructor unchanged and in the same order. No state is
 * kept between calls, since every call makes a new form, so the overloads can be called in any
 * order.
 */
using System.Windows.Forms;

namespace ValteLor
{
	public class infoBox
	{
		/// <summary>
		/// Only the message is passed, so the title and buttons are whatever MessageForm's
		/// one-argument constructor sets.
		/// </summary>
		public static DialogResult Display(string p_message)
		{
			var messageForm = new MessageForm(p_message);
			return messageForm.ShowDialog();
		}

		public static DialogResult Display(string p_message, string p_title)
		{
			var messageForm = new MessageForm(p_message, p_title);
			return messageForm.ShowDialog();
		}

		/// <summary>
		/// The timeout goes to MessageForm unchecked; its unit and what happens when it runs out
		/// are decided there.
		/// </summary>
		public static DialogResult Display(string p_message, string p_title, int p_timeout)
		{
			var messageForm = new MessageForm(p_message, p_title, p_timeout);
			return messageForm.ShowDialog();
		}

		public static DialogResult Display(string p_message, string p_title, string p_button1Text)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text);
			return messageForm.ShowDialog();
		}

		/// <summary>
		/// The caller supplies the DialogResult tied to button 1 rather than leaving it to
		/// MessageForm.
		/// </summary>
		public static DialogResult Display(string p_message, string p_title, string p_button1Text, DialogResult p_button1Result)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text, p_button1Result);
			return messageForm.ShowDialog();
		}

		/// <summary>
		/// p_defaultButton is a plain int passed through without a range check, so MessageForm
		/// decides which values are valid.
		/// </summary>
		public static DialogResult Display(string p_message, string p_title, string p_button1Text, string p_button2Text, int p_defaultButton)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text, p_button2Text, p_defaultButton);
			return messageForm.ShowDialog();
		}

		public static DialogResult Display(string p_message, string p_title, string p_button1Text, string p_button2Text, int p_defaultButton, int p_timeout)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text, p_button2Text, p_defaultButton, p_timeout);
			return messageForm.ShowDialog();
		}

		public static DialogResult Display(string p_message, string p_title, string p_button1Text, DialogResult p_button1Result, string p_button2Text, DialogResult p_button2Result, int p_defaultButton)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text, p_button1Result, p_button2Text, p_button2Result, p_defaultButton);
			return messageForm.ShowDialog();
		}

		public static DialogResult Display(string p_message, string p_title, string p_button1Text, string p_button2Text, string p_button3Text, int p_defaultButton)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text, p_button2Text, p_button3Text, p_defaultButton);
			return messageForm.ShowDialog();
		}

		/// <summary>
		/// Each button text is followed by its own DialogResult, and the three pairs keep the order
		/// button 1, 2, 3.
		/// </summary>
		public static DialogResult Display(string p_message, string p_title, string p_button1Text, DialogResult p_button1Result, string p_button2Text, DialogResult p_button2Result, string p_button3Text, DialogResult p_button3Result, int p_defaultButton)
		{
			var messageForm = new MessageForm(p_message, p_title, p_button1Text, p_button1Result, p_button2Text, p_button2Result, p_button3Text, p_button3Result, p_defaultButton);
			return messageForm.ShowDialog();
		}
	}
}
