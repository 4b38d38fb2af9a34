namespace bralaFen
{
    /// <summary>
    /// The shared message box of lorvilioLib (MsgUyar, MsgSor, MsgSecim); the controls, the
    /// constructor and the button handlers are in frmUyari.Designer.cs.
    /// </summary>
    public partial class frmUyari : System.Windows.Forms.Form
    {
    }
}
