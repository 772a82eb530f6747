/*
 * CreateDelegate returns null for any type, target and method name.
 */
using System;

namespace System
{
    public static class ElledorMulticastDelegate
    {
        public static Delegate CreateDelegate(Type type, object target, string method)
        {
            return null;
        }
    }
}
