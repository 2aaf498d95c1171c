/*
 * Stand-ins for the Sunny.UI controls that the plug-in's forms use (the SunnyUI package is not
 * served here): each is the Windows Forms control it stands for, unchanged.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
