// Stand-in for the maker's library (Ragnarok): non-blocking re-entrancy guard.
using System;
using System.Threading;

namespace Ragnarok.Utility
{
    /// <summary>Lock() returns null while the lock is already held, else a result that releases it.</summary>
    public sealed class ReentrancyLock
    {
        private int held;

        public ReentrancyResult Lock() => Interlocked.CompareExchange(ref held, 1, 0) == 0 ? new ReentrancyResult(this) : null;

        internal void Release() => Interlocked.Exchange(ref held, 0);
    }

    public sealed class ReentrancyResult : IDisposable
    {
        private ReentrancyLock owner;
        internal ReentrancyResult(ReentrancyLock owner) { this.owner = owner; }
        public void Dispose() => Interlocked.Exchange(ref owner, null)?.Release();
    }
}
