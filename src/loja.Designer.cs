namespace AlviRio
{
  partial class loja
  {
    private void InitializeComponent()
    {
    }
  }
}
