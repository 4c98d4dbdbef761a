namespace SelroVo.Ixnelia.App.Control
{
  using System.Windows.Forms;
}
