/*
 * Supplies one lazily created instance of a type per thread. Each thread that reads GetInstance
 * gets its own T, built with the parameterless constructor on that thread's first read and reused
 * on every later read.
 */
#pragma warning disable 1591

namespace ProteusBasicElectronicsCourse.My {
    
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class MyProject {
        
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            
            /// <summary>
            /// ThreadStatic gives each thread a separate slot that starts at its default value, so
            /// the null check runs once per thread.
            /// </summary>
            [global::System.ThreadStaticAttribute()]
            private static T m_ThreadStaticValue;
            
            [global::System.Diagnostics.DebuggerHidden()]
            internal T GetInstance {
                get {
                    if ((global::ProteusBasicElectronicsCourse.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue == null)) {
                        // Created on the calling thread and stored only in that thread's slot.
                        global::ProteusBasicElectronicsCourse.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue = new T();
                    }
                    return global::ProteusBasicElectronicsCourse.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue;
                }
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public ThreadSafeObjectProvider() {
            }
        }
    }
}

#pragma warning restore 1591
