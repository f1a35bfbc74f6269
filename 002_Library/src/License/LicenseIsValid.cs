/*
 * Abstractions for whether a license is active; each state component answers IsActive with a fixed
 * value, false for unknown and expired and true for active.
 */
namespace License
{
    public abstract class ILicense
    {
        public abstract bool IsActive();

    }

    public abstract class LicenseStateComponent : AppComponent
    {
        public abstract  bool IsActive() ;
    }

    public class UnKnownState : LicenseStateComponent
    {

        public override bool IsActive()
        {
            return false;
        }
    }

    public class ExpiredState : LicenseStateComponent
    {
        public override bool IsActive( )
        {
            return false;
        }
    }

    public class ActiveState : LicenseStateComponent
    {

        public override bool IsActive()
        {
            return true;
        }
    }

    /// <summary>
    /// Inherits IsActive from ActiveState, so an expiring license still counts as active.
    /// </summary>
    public class ExpiringState : ActiveState
    {
    }
}
