/*
 * Sets the view's selected city to an index captured at construction; the document's cities
 * themselves are left unchanged.
 */
using TspLibrary;

namespace TspApplication.Commands
{
	class SelectCityCommand : TspFormCommand
  {
    private int m_selectCityIndex;

    public SelectCityCommand(TspForm form, int selectCityIndex)
      : base(form)
    {
      m_selectCityIndex = selectCityIndex;
    }

    public override string Title
    {
      get { return "Select city"; }
    }

    protected override void ExecuteOnForm()
    {
      View.SelectedCityIndex = m_selectCityIndex;
    }
  }
}
