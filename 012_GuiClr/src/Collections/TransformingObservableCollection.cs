/*
 * Keeps an ObservableCollection of transformed items index-aligned with this collection: each
 * insert, removal, replacement or clear on the source items is repeated at the same index in
 * TransformedList, which is built by calling the transformer once per inserted or set item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;

namespace GuiClr.Collections
{
  using System.Collections.Generic;

  public class TransformingObservableCollection<TypeT, TransformedT> : Collection<TypeT> where TransformedT : class
  {
    private TransformFn<TypeT, TransformedT> m_transformer;
    private List<TypeT> m_list = new List<TypeT>();
    private ObservableCollection<TransformedT> m_transformedList =
      new ObservableCollection<TransformedT>();

    public TransformingObservableCollection(TransformFn<TypeT, TransformedT> transformer)
    {
      m_transformer = transformer;
    }

    public IEnumerable<TransformedT> TransformedList
    {
      get { return m_transformedList; }
    }

    protected override void InsertItem(int index, TypeT item)
    {
      base.InsertItem(index, item);
      m_transformedList.Insert(index, m_transformer(item));
    }

    protected override void RemoveItem(int index)
    {
      base.RemoveItem(index);
      m_transformedList.RemoveAt(index);
    }

    protected override void SetItem(int index, TypeT item)
    {
      base.SetItem(index, item);
      TransformedT ti = m_transformer(item);
      // The comparison is by reference because TransformedT is constrained to class, so when the
      // transformer hands back the same object already stored, no replace notification is raised
      // on the transformed list.
      if (ti != m_transformedList[index])
        m_transformedList[index] = ti;
    }

    protected override void ClearItems()
    {
      m_transformedList.Clear();
      base.ClearItems();
    }
  }
}
