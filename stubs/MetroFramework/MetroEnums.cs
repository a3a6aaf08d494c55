// Stand-in for the MetroFramework (MetroModernUI) enums used by the Sime program's Designer code.
// The program only assigns these values to Metro controls, which store them; nothing reads them back
// to change the look. Only the values the program names are listed.
namespace MetroFramework
{
    /// <summary>Colour accent of a Metro control (set on MetroTextBox.CustomButton).</summary>
    public enum MetroColorStyle { Default, Blue }

    /// <summary>Light or dark Metro theme (set on MetroTextBox.CustomButton).</summary>
    public enum MetroThemeStyle { Default, Light, Dark }

    /// <summary>Text size of a MetroComboBox.</summary>
    public enum MetroComboBoxSize { Small, Medium, Tall }

    /// <summary>Text weight of a MetroComboBox.</summary>
    public enum MetroComboBoxWeight { Light, Regular, Bold }

    /// <summary>Text size of a MetroDateTime.</summary>
    public enum MetroDateTimeSize { Small, Medium, Tall }

    /// <summary>Text weight of a MetroLabel.</summary>
    public enum MetroLabelWeight { Light, Regular, Bold }

    /// <summary>Text size of a MetroCheckBox or MetroRadioButton.</summary>
    public enum MetroCheckBoxSize { Small, Medium, Tall }

    /// <summary>Text weight of a MetroCheckBox or MetroRadioButton.</summary>
    public enum MetroCheckBoxWeight { Light, Regular, Bold }
}
