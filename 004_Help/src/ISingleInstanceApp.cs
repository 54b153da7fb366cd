/*
 * Declares a single method that takes a list of argument strings and answers with a bool.
 */
using System.Collections.Generic;

namespace Help
{
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
