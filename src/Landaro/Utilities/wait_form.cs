using SplashScreen;

namespace Landaro.Utilities
{
    /// <summary>
    /// Progress counters for the wait forms: "text_before n af total text_after". The text is
    /// written less often as the total grows, so large loops do not repaint for every row; the
    /// first row always shows.
    /// </summary>
    public static class wait_form
    {
        /// <summary>
        /// True when row current_count of total_count should update the text: with step 0 the
        /// step follows the total (every row below 10, every 10th below 100, every 100th below
        /// 5000, every 500th below 10000, else every 1000th); with step &gt; 0 every step'th row.
        /// The first and the last row always update.
        /// </summary>
        public static bool is_update_row(int current_count, int total_count, int step = 0)
        {
            if (current_count == 1 || current_count == total_count) return true;
            if (step > 0) return current_count % step == 0;
            if (total_count < 10) return true;
            if (total_count < 100) return current_count % 10 == 0;
            if (total_count < 5000) return current_count % 100 == 0;
            if (total_count < 10000) return current_count % 500 == 0;
            return current_count % 1000 == 0;
        }

        public static string counter_text(int current_count, int total_count, string text_before, string text_after)
        {
            return text_before + " " + current_count + " af " + total_count + " " + text_after;
        }

        /// <summary>Writes the counter on the wait form when the row is one to show.</summary>
        public static void set_counter<T>(int current_count, int total_count, ref T WaitForm, string text_before, string text_after = "") where T : WaitFormBase
        {
            if (!is_update_row(current_count, total_count)) return;
            if (WaitForm != null && !WaitForm.IsDisposed)
                WaitForm.settext1(counter_text(current_count, total_count, text_before, text_after));
        }

        /// <summary>
        /// As set_counter, and gives the text back: returns true (with the text in counter_text)
        /// only for the rows that are shown, so a background worker reports progress at that rate.
        /// </summary>
        public static bool upd_counter<T>(int current_count, int total_count, ref T WaitForm, string text_before, string text_after, ref string counter_text) where T : WaitFormBase
        {
            string text;
            bool shown = upd_counter(current_count, total_count, ref WaitForm, text_before, text_after, 0, out text);
            if (shown) counter_text = text;
            return shown;
        }

        /// <summary>As upd_counter; step &gt; 0 shows every step'th row instead of the default rate.</summary>
        public static bool upd_counter<T>(int current_count, int total_count, ref T WaitForm, string text_before, string text_after, int step, out string counter_text) where T : WaitFormBase
        {
            counter_text = "";
            if (!is_update_row(current_count, total_count, step)) return false;
            counter_text = wait_form.counter_text(current_count, total_count, text_before, text_after);
            if (WaitForm != null && !WaitForm.IsDisposed)
                WaitForm.settext1(counter_text);
            return true;
        }
    }
}
