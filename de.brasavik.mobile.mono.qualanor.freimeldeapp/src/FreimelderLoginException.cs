/*
 * Defines exception types for login and connectivity failures. The login exceptions can carry the
 * user identifier that was in use when the error arose, and the mismatch exception also carries
 * the newly entered one.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class LoginDatenschutzMissingException : Exception
    {
        public string OldUserIdentifier { get; set; }

        public LoginDatenschutzMissingException() { }

        public LoginDatenschutzMissingException(string oldUserIdentifier)
            : base()
        {
            this.OldUserIdentifier = oldUserIdentifier;
        }
    }

    public class LoginCredentialsInvalidException : Exception
    {
        public string OldUserIdentifier { get; set; }

        public LoginCredentialsInvalidException() { }

        public LoginCredentialsInvalidException(string oldUserIdentifier)
            : base()
        {
            this.OldUserIdentifier = oldUserIdentifier;
        }
    }

    /// <summary>
    /// Holds both the old and the new identifier; both stay null when the parameterless constructor
    /// is used.
    /// </summary>
    public class LoginCredentialsFreimelderMissmatchException : Exception
    {
        public string OldUserIdentifier { get; set; }
        public string NewUserIdentifier { get; set; }

        public LoginCredentialsFreimelderMissmatchException() { }

        public LoginCredentialsFreimelderMissmatchException(string oldUserIdentifier, string newUserIdentifier)
            : base()
        {
            this.OldUserIdentifier = oldUserIdentifier;
            this.NewUserIdentifier = newUserIdentifier;
        }
    }

    /// <summary>
    /// Derives from SystemException, unlike the others, and carries no data; FreimelderLogin throws
    /// it when no network connection is reported.
    /// </summary>
    public class InternetConnectionException : SystemException { }
}
