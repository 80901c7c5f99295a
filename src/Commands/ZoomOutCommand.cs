/*
 * Divides the zoom by 1.25, truncating and never going below 1; results within 15 of 100 snap to
 * 100, so 110 gives 88 and then 100.
 */
using System;

namespace TspApplication.Commands
{
  class ZoomOutCommand : TspFormCommand
  {
    public ZoomOutCommand(TspForm form)
      : base(form)
    {
    }

    public override string Title
    {
      get { return "Zoom Out"; }
    }

    public override bool CreatesUndoPoint
    {
      get { return false; }
    }

    protected override void ExecuteOnForm()
    {
      int minZoom = 1;
      int newZoom = Math.Max(minZoom, (int)(View.Zoom / (5.0 / 4.0)));
      if (Math.Abs(newZoom - 100) <= 15)
        newZoom = 100;
      View.Zoom = newZoom;
    }
  }
}
