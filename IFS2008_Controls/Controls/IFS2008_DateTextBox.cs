using System.ComponentModel;

namespace IFS2008_Controls
{
    /// <summary>The date box of the designers: dd/MM/yyyy typed, yyyy/MM/dd for the database (see IFS2008_DateTimePicker).</summary>
    public class IFS2008_DateTextBox : IFS2008_DateTimePicker
    {
        public IFS2008_DateTextBox()
        {
        }

        public IFS2008_DateTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }
}
