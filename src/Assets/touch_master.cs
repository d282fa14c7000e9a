/*
 * Central tap handler. Each click that is not over UI becomes a camera ray, which is routed by the
 * item selected in scene_master. A type 1 item is activated and sent myaction with the ray, and a
 * type 2 item is thrown from the origin at speed 17 and removed from the bar. With no item
 * selected, the ray picks an object tagged tgt_obj or tgt_air and sends it mytouch.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class touch_master : MonoBehaviour
{
	private scene_master _sm;

	// Use this for initialization
	private void Start ()
	{
		GameObject tgt_obj = GameObject.Find("scene_master");
		_sm = tgt_obj.GetComponent<scene_master>();
	}
	
	/// <summary>
	/// Checks the mouse pointer and then each active touch by finger id, so UI taps on touch
	/// screens are also caught; if there is no EventSystem it returns false.
	/// </summary>
	public bool IsPointerOverGameObject()
	{
		EventSystem eventSys = EventSystem.current;
		if (eventSys != null) {
			if (eventSys.IsPointerOverGameObject ()) {
				return true;
			}

			foreach (var touch in Input.touches) {
				if (eventSys.IsPointerOverGameObject (touch.fingerId)) {
					return true;
				}
			}
		}
		return false;
	}

	// Update is called once per frame
	private void Update ()
	{
		if (IsPointerOverGameObject()) {
			return;
		}

		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log(Input.mousePosition.y);

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			RaycastHit hit = new RaycastHit();
			// アイテムを使用中かどうが
			if (_sm.ret_now_item_typ() == 1)
			{
				// 石のアイテム

				GameObject itm_rock = _sm.ret_now_item_obj();
				Debug.Log(itm_rock.name);
				itm_rock.SetActive(true);
				// No slot is cleared here; instead, obj_rock.myaction calls item_master.use_item.
				itm_rock.SendMessage("myaction", ray);

			}
			else if (_sm.ret_now_item_typ() == 2)
			{
				// ボールのアイテム

				GameObject itm_ball01 = _sm.ret_now_item_obj();
				Debug.Log(itm_ball01.name);
				itm_ball01.SetActive(true);
				// Stops any path tween, such as the one obj_moveball starts, so it does not keep
				// moving the thrown ball.
				iTween.Stop(itm_ball01);
				itm_ball01.transform.position = new Vector3(0, 0, 0);
				Vector3 vct_tmp = ray.direction.normalized;
				itm_ball01.transform.GetComponent<Rigidbody>().velocity = vct_tmp * 17f;

				_sm.use_now_item();

			}
			else
			{
				// アイテムを使用していない

				Debug.Log("yyyyyyyy");
				Debug.Log(ray.direction.y);
				// Rays whose direction has a y part above 0.4 are dropped before any raycast.
				if (0.4f < ray.direction.y)
				{
					return;
				}

				if (Physics.Raycast(ray, out hit))
				{
					GameObject hitTarget = hit.collider.gameObject;
					Debug.Log(hitTarget.name);
					Debug.Log(hitTarget.tag);

					if (hitTarget.tag == "tgt_obj" || hitTarget.tag == "tgt_air")
					{
						hitTarget.SendMessage("mytouch");
					}
				}

			}


		}
	}
}
