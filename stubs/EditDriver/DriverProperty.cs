// Stand-in for the editor SDK: the base of the class the editor creates from a driver assembly.
using BradeVel.GUI.EditDriver;

namespace BradeVel.BaseClasses.EditDriver
{
    public abstract class DriverProperty
    {
        public virtual IDriverControl NewGUI(uint DriverID, string Group)
        {
            return null;
        }

        /// <summary>The numeric value of property Key; uint.MaxValue when absent or not a number.</summary>
        public virtual uint InQuiry(uint DriverID, string Key)
        {
            object value = DriverAPIs(DriverID)[Key];
            uint result;
            if (value == null || !uint.TryParse(value.ToString(), out result))
            {
                return uint.MaxValue;
            }
            return result;
        }

        public virtual object GetPropertySummary(uint DriverID, string strKey)
        {
            return null;
        }

        public virtual object GetPropertyName(uint DriverID)
        {
            return null;
        }

        public virtual object GetPropertyMakerName(uint DriverID)
        {
            return null;
        }

        /// <summary>The editor's API of driver DriverID.</summary>
        public IDriverAPIs DriverAPIs(uint DriverID)
        {
            return EditDriverAPIs.Find(DriverID);
        }
    }
}
