namespace AppServices {
    internal sealed partial class AppHelpers {
        internal sealed partial class FormsCollection {
            [global::System.Diagnostics.DebuggerHidden()]
            private T CreateInstance<T>(T instance) where T : global::System.Windows.Forms.Form, new() {
                // A live instance is returned as it is; only a missing or disposed form is built
                // again.
                if (!(instance is null) && !instance.IsDisposed) {
                    return instance;
                }
                // formBeingCreated holds each form type while it is being built. Meeting the same
                // type again means its constructor reached its own default instance, which would
                // recurse without end.
                if (formBeingCreated is null) {
                    formBeingCreated = new global::System.Collections.Hashtable();
                }
                else if (formBeingCreated.ContainsKey(typeof(T))) {
                    throw new global::System.InvalidOperationException("The form referred to itself during construction from a default instance, which led to infinite recursion.");
                }
                formBeingCreated.Add(typeof(T), null);
                try {
                    return new T();
                }
                catch (global::System.Reflection.TargetInvocationException ex) when (!(ex.InnerException is null)) {
                    throw new global::System.InvalidOperationException(ex.InnerException.Message, ex.InnerException);
                }
                finally {
                    // This is removed in finally so that a failed constructor does not leave its
                    // type marked and block every later attempt.
                    formBeingCreated.Remove(typeof(T));
                }
            }
        }
    }
}
