/*
 * Drives MessageWindow through its controls, found by name: addMessage appends each item as a
 * "text : (time)" line to the log box, the send button appends the input text and empties the
 * input, and button1 empties the log.
 */
using System;
using System.Windows.Forms;
using Evicot;
using Xunit;

public class MessageWindowTests
{
    [Fact]
    public void MessagesAreStampedWithTheTimeAndSendAndClearWork()
    {
        using (MessageWindow window = new MessageWindow())
        {
            MessageSet msgSet = new MessageSet();
            Control log = window.Controls.Find("textBoxMessage", true)[0];
            Control input = window.Controls.Find("textBox1", true)[0];
            // The lower bound is one second early in case the stamp drops fractional seconds.
            DateTime before = DateTime.Now.AddSeconds(-1);
            string[] lines;

            window.Show();
            msgSet.add(new MessageItem() { m_Message = "first" });
            msgSet.add(new MessageItem() { m_Message = "second" });
            window.addMessage(msgSet);

            // RemoveEmptyEntries keeps a trailing line break from giving an empty entry.
            lines = log.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("first : (", lines[0]);
            Assert.StartsWith("second : (", lines[1]);
            // "second : (" is 10 characters, so Substring(10) leaves the time and its closing ')',
            // which is trimmed before parsing.
            Assert.InRange(DateTime.Parse(lines[1].Substring(10).TrimEnd(')')), before, DateTime.Now);

            input.Text = "hello";
            ((Button)window.Controls.Find("buttonSend", true)[0]).PerformClick();
            Assert.StartsWith("hello : (", log.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[2]);
            Assert.Equal("", input.Text);

            ((Button)window.Controls.Find("button1", true)[0]).PerformClick();
            Assert.Equal("", log.Text);
        }
    }
}
