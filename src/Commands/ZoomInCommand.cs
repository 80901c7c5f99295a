/*
 * Raises the zoom by a quarter, rounding up and capping at 500; results within 15 of 100 snap to
 * 100, so 70 gives 88 and then 100.
 */
using System;

namespace TspApplication.Commands
{
  class ZoomInCommand : TspFormCommand
  {
    public ZoomInCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Zoom In"; }
    }

    public override bool CreatesUndoPoint
    {
      get { return false; }
    }

    protected override void ExecuteOnForm()
    {
      int maxZoom = 500;
      int newZoom = Math.Min(maxZoom, (int)Math.Ceiling(View.Zoom * (5.0 / 4.0)));
      if (Math.Abs(newZoom - 100) <= 15)
        newZoom = 100;
      View.Zoom = newZoom;
    }
  }
}
