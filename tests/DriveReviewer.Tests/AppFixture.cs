using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MPlayer_FormVer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DriveReviewer.Tests
{
    /// <summary>
    /// Starts the program once for all tests, as Program.Main does, on its own UI thread (under Xvfb),
    /// with ApplicationData pointed at a temporary folder. Tests reach the form through <see cref="Ui"/>.
    /// The window is left open when the tests end: closing it calls Application.Exit from this second UI thread,
    /// which makes Mono's test host crash as it exits.
    /// </summary>
    public sealed class AppFixture
    {
        private readonly Thread uiThread;
        private Exception startError;

        public AppFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "drtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            // Mono takes ApplicationData from XDG_CONFIG_HOME, so setting it before Main runs
            // keeps the program's settings inside Root.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            uiThread = new Thread(() =>
            {
                try
                {
                    Program.Main(new string[0]);
                }
                catch (Exception e)
                {
                    // Kept so the constructor can rethrow a failed start at once instead of
                    // waiting out the 60 s timeout.
                    startError = e;
                }
            });
            // WinForms needs a single-threaded apartment thread for its message loop and dialogs.
            uiThread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive, which matters because the
            // window is never closed.
            uiThread.IsBackground = true;
            uiThread.Start();
            // Invoke needs a created handle, so tests may only start once the form is visible. The
            // longer timeout allows for a slow first start.
            WaitFor(() => startError != null || (MainForm.Instance != null && MainForm.Instance.IsHandleCreated && MainForm.Instance.Visible), 60);
            if (startError != null)
            {
                throw new InvalidOperationException("the program did not start", startError);
            }
            Form = MainForm.Instance;
        }

        /// <summary>A temporary folder for this test run.</summary>
        public string Root { get; }

        public MainForm Form { get; }

        /// <summary>Runs an action on the UI thread.</summary>
        public void Ui(Action action)
        {
            // Invoke blocks until the action has run on the UI thread and passes its exception
            // back to the test.
            Form.Invoke(action);
        }

        /// <summary>Runs a function on the UI thread.</summary>
        public T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        /// <summary>Waits until the condition (read on the UI thread) holds; fails after the timeout.</summary>
        public void UiWaitFor(Func<bool> condition, double seconds = 20)
        {
            // Only the check runs on the UI thread. The sleep between checks runs on the test
            // thread, so the UI keeps pumping while the test waits.
            WaitFor(() => Ui(condition), seconds);
        }

        public static void WaitFor(Func<bool> condition, double seconds = 20)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                {
                    throw new TimeoutException("condition not met in " + seconds + " s");
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>A private or public field's value.</summary>
        public static T Field<T>(object owner, string name)
        {
            // GetField does not return a base class's private fields through a derived type, so
            // each type in the chain is searched in turn.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private or public method.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                // GetMethod throws AmbiguousMatchException if the first declaring type has
                // overloads of this name.
                var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    return method.Invoke(owner, args);
                }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }

    /// <summary>
    /// Every class in the "App" collection shares one AppFixture, and so one running window. With
    /// parallelization off, these tests run one at a time.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
