using System;

namespace android.view
{
    /// <summary>
    /// Adapter, der seine Elemente als Objekte herausgibt (für ObjectIListSpinner).
    /// </summary>
    public interface IObjectIListAdapter
    {
        /// <summary>
        /// gibt die Anzahl der Elemente im Adapter zurück.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Wenn gesetzt, zeigt der Adapter beim nächsten GetView einen leeren Text an.
        /// </summary>
        bool EmptyText { get; set; }

        /// <summary>
        /// gibt das Objekt der gewünschten Position zurück.
        /// </summary>
        object GetItemObject(int position);

        /// <summary>
        /// gibt die Position des angegebenen Elements in der Liste zurück (-1 wenn nicht enthalten).
        /// </summary>
        Int32 GetItemObjectPostion(Object item);
    }
}
