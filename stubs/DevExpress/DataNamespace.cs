// Stand-in for the DevExpress.Data namespace: src names it in a using line only.
namespace DevExpress.Data
{
}
