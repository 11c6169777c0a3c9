/*
 * Lazily created default form instances, here only the about box.
 */
namespace Match_Loss_calculator.My
{
    // VB's My.MyProject.Forms: the default instance of each form, made anew once it is closed.
    internal static class MyProject
    {
        internal static class Forms
        {
            private static AboutBox1 m_AboutBox1;

            internal static AboutBox1 AboutBox1
            {
                get
                {
                    // Closing a modeless form disposes it, so this check builds a fresh box rather
                    // than handing back a dead one.
                    if (m_AboutBox1 == null || m_AboutBox1.IsDisposed)
                        m_AboutBox1 = new AboutBox1();
                    return m_AboutBox1;
                }
            }
        }
    }
}
