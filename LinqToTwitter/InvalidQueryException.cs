using System;

namespace LinqToTwitter
{
    /// <summary>
    /// Thrown when a query can't be turned into a request.
    /// </summary>
    public class InvalidQueryException : Exception
    {
        private string message;

        /// <summary>
        /// Creates the exception with what is wrong with the query.
        /// </summary>
        public InvalidQueryException(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// What is wrong with the query.
        /// </summary>
        public override string Message
        {
            get
            {
                return "Invalid query: " + message;
            }
        }
    }
}
