/*
 * Appends one city, at the point captured when the command was built, to the form's document as a
 * DocumentCity2D.
 */
using TspLibrary;

namespace TspApplication.Commands
{
  class AddCityCommand : TspFormCommand
  {
    private Point2D m_city;

    public AddCityCommand(TspForm form, Point2D city)
      : base(form)
    {
      m_city = city;
    }

    public override string Title
    {
      get { return "Add city"; }
    }

    protected override void ExecuteOnForm()
    {
      Document.Cities.Add(new DocumentCity2D(m_city));
    }
  }
}
