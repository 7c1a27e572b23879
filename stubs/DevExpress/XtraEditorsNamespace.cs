// Stand-in for the DevExpress.XtraEditors namespace: src names it in a using line only.
namespace DevExpress.XtraEditors
{
}
