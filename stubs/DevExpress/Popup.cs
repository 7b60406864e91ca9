// Stand-in for the DevExpress WinForms suite (not served): the namespace of editor popups, which
// TagEditForm.Editors.cs imports; no popup type of it is used.
namespace DevExpress.XtraEditors.Popup
{
    internal static class PopupNamespace
    {
    }
}
