// The start: plays the game on the stand-in engine as Unity would: the loading screen, the stage select,
// stage 1 (the key, the item bar, the keyhole and its door) and back to the stage select.
using System;
using UnityEngine;
using UnityEngine.UI;

Host.reset();
Scenes.register();

void show(string step) { Console.WriteLine(string.Format("== {0}: scene {1}", step, Application.loadedLevelName)); }
void tap_on(string name) { Host.tap(Host.screen_point(GameObject.Find(name).transform.position)); }

Application.LoadLevel("LoadingScene");
show("start");
Host.run(7.5f);
show("after the loading screen");
GameObject.Find("btn_st1").GetComponent<btn_st>().next_scene();
show("stage 1 button pressed");
Host.run(0.1f);
tap_on("obj_key");
show("key tapped");
Host.run(0.1f);
GameObject.Find("img_item1").GetComponent<btn_script>().myclick();
show("item slot 1 pressed");
tap_on("obj_keyhole");
show("keyhole tapped");
Host.run(6f);
show("door opened, stage cleared");
Host.run(5.5f);
show("five seconds after the clear");
Host.run(0.1f);

var start = GameObject.Find("StartScene").GetComponent<StartScene>();
for (var i = 1; i <= 10; i++) {
	var btn = GameObject.Find("btn_st" + i);
	var state = btn.GetComponent<Image>().sprite == start.tmp_btn_open ? "cleared" : btn.GetComponent<Button>().interactable ? "playable" : "locked";
	Console.WriteLine(string.Format("stage {0}: {1}", i, state));
}
