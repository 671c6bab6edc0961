/*
 * Drives a client's Windows Forms window through reflection, as a user would. The constructor
 * writes the port into the private txtPort box. Click ticks or clears chkLinqToRest, invokes the
 * private handler named after the button plus "_Click", and returns what the handler left in
 * txtResult. Field reads any private instance field by name, so tests can inspect or set controls
 * directly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// A client's MainForm as its Program creates it, its handlers invoked as their buttons would.
/// </summary>
public class ClientForm
{
    private readonly Form form;

    public ClientForm(Form form, int port)
    {
        this.form = form;
        this.Field<TextBox>("txtPort").Text = port.ToString();
    }

    public string Click(string button, bool linq)
    {
        this.Field<CheckBox>("chkLinqToRest").Checked = linq;
        try
        {
            // The handler gets a null sender and EventArgs.Empty, so it must not depend on either.
            this.form.GetType().GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { null, EventArgs.Empty });
        }
        catch (TargetInvocationException e)
        {
            // Unwrapping the reflection wrapper lets a test see the handler's own exception, as
            // when the form queries a port with no service.
            throw e.InnerException;
        }
        return this.Field<TextBox>("txtResult").Text;
    }

    public T Field<T>(string name)
    {
        return (T)this.form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
    }
}
