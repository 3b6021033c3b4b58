// Stand-in for Unity's MonoBehaviour: the messages (Awake, OnEnable, Start, Update, OnDestroy) found by
// name at any access level, Invoke/InvokeRepeating/CancelInvoke and coroutines, all driven by Host.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
            public float repeatRate = -1;
        }

        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Pending> coroutines = new List<Pending>();
        internal bool awoken, started;

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled && !destroyed) Send("OnEnable");
        }

        // Calls the parameterless method of that name declared on this script's class or a base class.
        internal void Send(string methodName)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                // A method that returns an IEnumerator, such as a Start written as a coroutine, is
                // called but its enumerator is dropped; Unity runs an IEnumerator Start as a
                // coroutine.
                try { m.Invoke(this, null); }
                catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
                return;
            }
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new Pending { owner = this, method = methodName, due = Time.time + time });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Pending { owner = this, method = methodName, due = Time.time + time, repeatRate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            invokes.RemoveAll(p => p.owner == this && p.method == methodName);
        }

        /// <summary>
        /// This returns nothing here; Unity's StartCoroutine returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Resume(new Pending { owner = this, routine = routine });
        }

        static void Resume(Pending p)
        {
            coroutines.Remove(p);
            if (!p.routine.MoveNext()) return;
            p.due = Time.time + ((p.routine.Current as WaitForSeconds)?.seconds ?? 0);
            coroutines.Add(p);
        }

        // One frame's Start and Update, then the invokes and coroutines that are due.
        internal static void RunFrame()
        {
            var live = GameObject.world.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<MonoBehaviour>().Where(mb => mb.enabled).ToArray();
            foreach (MonoBehaviour mb in live.Where(mb => !mb.started))
            {
                mb.started = true;
                mb.Send("Start");
            }
            foreach (MonoBehaviour mb in live.Where(mb => !mb.destroyed)) mb.Send("Update");

            foreach (Pending p in invokes.ToArray())
            {
                if (p.owner.destroyed) invokes.Remove(p);
                if (p.due > Time.time || !invokes.Contains(p)) continue;
                if (p.repeatRate < 0) invokes.Remove(p);
                else p.due += p.repeatRate;
                p.owner.Send(p.method);
            }
            foreach (Pending p in coroutines.ToArray())
            {
                if (p.owner.destroyed || !p.owner.gameObject.activeInHierarchy) coroutines.Remove(p);
                else if (p.due < Time.time) Resume(p);
            }
        }

        internal static void Clear()
        {
            invokes.Clear();
            coroutines.Clear();
        }
    }
}
