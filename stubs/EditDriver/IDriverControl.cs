// Stand-in for the editor SDK: the type the editor holds for a driver's GUI.
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverControl
    {
    }
}
