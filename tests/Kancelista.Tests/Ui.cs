/*
 * Runs every test action on one long-lived STA background thread fed from a queue, blocks the test
 * for up to three minutes and rethrows the action's exception on the test thread. After each
 * action all open forms are disposed, so no window reaches the next test. Parallel tests are
 * switched off so only one action uses that thread at a time. Pole and Wywolaj reach non-public
 * fields and methods by reflection, and Pompuj pumps messages for a while. Dialogi must be created
 * inside an action, because its timer ticks on that thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kancelista.Tests
{
    // Runs test code on one STA thread (Mono's WinForms keeps one X connection) and reaches private
    // members of the forms.
    public static class Ui
    {
        /// <summary>
        /// Holds the work queue and also serves as the lock guarding watek and koniecWatku.
        /// </summary>
        private static readonly BlockingCollection<Action> kolejka = new BlockingCollection<Action>();
        private static Thread watek;
        /// <summary>
        /// Set by NowyWatek, then read and cleared in the finally block of the running action.
        /// </summary>
        private static bool koniecWatku;

        // After Application.Exit the thread's message loops end at once: the next Run gets a new thread.
        public static void NowyWatek() { koniecWatku = true; }

        public static void Run(Action akcja)
        {
            lock (kolejka)
            {
                // Started on first use, and again after an action has reset watek to null.
                if (watek == null)
                {
                    watek = new Thread(() =>
                    {
                        // Blocks until an action is queued, and never ends on its own because
                        // adding is never completed.
                        foreach (Action a in kolejka.GetConsumingEnumerable())
                        {
                            a();
                            // Once the finishing action has cleared watek, this thread leaves its
                            // loop and the next Run starts a fresh one.
                            if (watek != Thread.CurrentThread) break;
                        }
                    });
                    // WinForms needs an STA thread, and IsBackground keeps it from holding the
                    // test process open.
                    watek.SetApartmentState(ApartmentState.STA);
                    watek.IsBackground = true;
                    watek.Start();
                }
            }
            // Written on the UI thread and read only after the event is set, which orders the two.
            Exception blad = null;
            ManualResetEvent koniec = new ManualResetEvent(false);
            kolejka.Add(() =>
            {
                try { akcja(); }
                catch (Exception ex) { blad = ex; }
                finally
                {
                    // The list is copied first because disposing forms changes OpenForms. It also
                    // runs when the action throws.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    if (koniecWatku) lock (kolejka) { watek = null; koniecWatku = false; }
                    koniec.Set();
                }
            });
            // On timeout the assertion fails while the action may still be running on the UI
            // thread.
            Assert.True(koniec.WaitOne(TimeSpan.FromMinutes(3)), "UI action timed out");
            // The original exception is kept as the inner exception.
            if (blad != null) throw new Exception("UI: " + blad.Message, blad);
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            // Looks only at the object's own type, so private fields declared in a base class are
            // not found. With no match f is null and the next line throws.
            FieldInfo f = obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(obiekt);
        }

        public static object Wywolaj(object obiekt, string nazwa, params object[] argumenty)
        {
            MethodInfo m = obiekt.GetType().GetMethod(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Unwrapping means the test sees the called method's own exception type and message.
            try { return m.Invoke(obiekt, argumenty); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static void Pompuj(int ms = 50)
        {
            DateTime koniec = DateTime.Now.AddMilliseconds(ms);
            // Always pumps at least once, even for ms ≤ 0, and sleeps 5 ms between passes.
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < koniec);
        }
    }

    // Answers the modal windows that the code under test opens: message boxes are recorded and
    // answered from a queue (OK by default), any other modal form goes to the given handler.
    public sealed class Dialogi : IDisposable
    {
        /// <summary>
        /// One "caption: text" entry per message box, in the order the boxes were seen.
        /// </summary>
        public readonly List<string> Teksty = new List<string>();
        private readonly Queue<DialogResult> odpowiedzi;
        private readonly Action<Form> obsluga;
        /// <summary>
        /// Forms that are still open on later ticks are not handled twice.
        /// </summary>
        private readonly HashSet<Form> obsluzone = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the thread that creates it, and it keeps ticking inside modal
        /// loops.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogi(Action<Form> par_obsluga = null, params DialogResult[] par_odpowiedzi)
        {
            obsluga = par_obsluga;
            odpowiedzi = new Queue<DialogResult>(par_odpowiedzi);
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        public string Wszystkie { get { return string.Join("\n---\n", Teksty); } }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || obsluzone.Contains(f)) continue;
                obsluzone.Add(f);
                // Only forms that declare the private msgbox_text field are treated as message
                // boxes.
                FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (tekst != null)
                {
                    Teksty.Add(f.Text + ": " + tekst.GetValue(f));
                    // Setting DialogResult closes the modal box. With answers (OK, OK, Yes), the
                    // third box gets Yes and any later ones get OK.
                    f.DialogResult = odpowiedzi.Count > 0 ? odpowiedzi.Dequeue() : DialogResult.OK;
                }
                else if (obsluga != null) f.BeginInvoke(obsluga, f); // the handler may open further modal windows
                else f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Stops further answering. Forms already handled are left as they are.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
