// Stand-in for MetroFramework.Forms.MetroFormBorderStyle, as the Sime program's forms use it.
// It is a set of constants of System.Windows.Forms.BorderStyle rather than an enum of its own: a
// MetroForm subclass (FiltrerProduitForm) writes `grid.BorderStyle = BorderStyle.None`, which only
// compiles when MetroForm.BorderStyle is typed System.Windows.Forms.BorderStyle (the name then
// resolves to the type as well as to the property).
namespace MetroFramework.Forms
{
    public static class MetroFormBorderStyle
    {
        public const System.Windows.Forms.BorderStyle None = System.Windows.Forms.BorderStyle.None;
        public const System.Windows.Forms.BorderStyle FixedSingle = System.Windows.Forms.BorderStyle.FixedSingle;
    }
}
