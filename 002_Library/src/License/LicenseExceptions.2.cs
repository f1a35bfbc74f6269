/*
 * Activation failures as empty exception types deriving from ActivationError, so one catch handles
 * them all and the type alone tells which case occurred; none carries a message or data.
 */
namespace License
{
    public class ActivationError : System.Exception
    {

    }
    //====================================================================
    // Local errors
    public class EmptyCodeError : ActivationError
    {

    }

    /// <summary>
    /// Thrown by CodeExploded.Validate when a non-empty code fails IsValid; EmptyCodeError covers
    /// the empty case.
    /// </summary>
    public class InvalidCodeError : ActivationError
    {

    }
    //====================================================================
    // Server connection errors
    public class ConectionError : ActivationError
    {

    }
    public class ConectionTimeOutError : ActivationError
    {

    }

    public class ConnectionHaveBeenBroken : ActivationError
    {

    }

    public class ElevatedPermisionsRequiredError : ActivationError
    {

    }

    public class ApplicationNotInstalledError : ActivationError
    {

    }
    //====================================================================
    // Server response errors
    public class CodeHaveBeedActivatedBefore : ActivationError
    {

    }

    public class CodeHasBeedUpdated : ActivationError
    {

    }

    public class BeforeActivationReturnOldDocError : ActivationError
    {

    }

    public class CodeHasBeedLocked : ActivationError
    {

    }

    public class UnhandeledRequest : ActivationError
    {

    }

    public class LicenseExpiredError : ActivationError
    {

    }

    public class CodeUnknownError : ActivationError
    {

    }

    public class InvalidPCError : ActivationError
    {

    }

    public class DBIsNotRuningError : ActivationError
    {

    }

    public class DBOperationError : ActivationError
    {

    }

    public class NullResponseError : ActivationError
    {

    }
    public class FailedToSaveLicense : ActivationError
    {
    }
}
