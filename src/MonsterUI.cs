using UnityEngine;


public class MonsterUI : MonoBehaviour {

	public GameObject _monsterSpriteRoot ;		//몬스터 이미지가 하위에 있는 위치를 캐싱   
	public UISprite _sprite_monster ;		//몬스터 이미지
	public UISlider _slider_monster_hp ;	//몬스터 체력바
	public UISlider _slider_hunt_time ;		
	public UILabel _label_monster_name ;	//몬스터이름출력
	public UILabel _label_monster_hp ;		//몬스터 현재 hp 출력
	public UILabel _label_hunt_time ;		//잡아야 할 시간
	public UILabel _label_floor ;			//몬스터 몇층인지
	public GameObject _mon_btn ;			//몬스터 잠시 때리는 버튼

	//몬스터 크기 바꾸는 함수 (Spriter 애니메이션 아틀라스 픽셀 다를때 같은 크기 출력용)

	public void SetMonsterSpriteSize(Vector3 size){
		// Scales the parent of the monster sprite, so the same size is shown for atlases whose
		// pixel sizes differ.
		_monsterSpriteRoot.transform.localScale = size;
	}



}
