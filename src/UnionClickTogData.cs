/*
 * Holds a sort toggle's sprite and arrows; setting the direction shows up for positive sorting,
 * down otherwise.
 */
using UnityEngine;
public class UnionClickTogData {
  public UISprite bg;
  public GameObject up;
  public GameObject down;
  private bool _isPositiveSorting;
  public bool isPositiveSorting {
    get { return _isPositiveSorting; }
    set {
      _isPositiveSorting = value;
      // Either arrow may be null and is then skipped.
      if (up != null) up.SetActive(_isPositiveSorting);
      if (down != null) down.SetActive(!_isPositiveSorting);
    }
  }
}
