/*
 * Lays out one page of level buttons by copying a template; its fields must be set before the
 * first frame runs Start.
 */
using UnityEngine;

public class cls_page : MonoBehaviour {

	public GameObject			_go_btn_level;
	public int					_id;
	public int					_max_complete;
	public int					_max_level;

	// Builds the buttons of this page's levels row by row; levels above _max_complete are locked.
	void Start () {
		for(int _row=0;_row<LocalVariable.SELECT_LEVEL_ROW_PAGE;_row++)
		{
			for(int _colum=0;_colum<LocalVariable.SELECT_LEVEL_COLUM_PAGE;_colum++)
			{
				// With 15 per page and 5 columns, page 1, row 2, column 4 gives 15+10+4+1 = 30.
				int _level = _id*LocalVariable.SELECT_LEVEL_ONE_PAGE+_row*LocalVariable.SELECT_LEVEL_COLUM_PAGE+_colum+1;
				if(_level>_max_level)
				{
					// Return ends both loops, since later levels only grow.
					return;
				}
				GameObject _go = (GameObject)Instantiate(_go_btn_level);
				_go.name = _level.ToString();
				_go.transform.parent = transform;
				_go.transform.position = new Vector3(LocalVariable.SELECT_LEVEL_PADDING_LEFT+_colum*LocalVariable.SELECT_LEVEL_MARGIN_WIDTH, LocalVariable.SELECT_LEVEL_PADDING_TOP+_row*LocalVariable.SELECT_LEVEL_MARGIN_HIGHT, 0);
				_go.GetComponent<UnityEngine.UI.Button>().enabled = _level<=_max_complete;
			}
		}
	}
}
