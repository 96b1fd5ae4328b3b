using UnityEngine;

/// <summary>
/// Keeps the running order of the six cars and shows the player's place on the HUD.
/// </summary>
public class RaceManager : MonoBehaviour {
	public GameObject[] carObjects;
	public Car[] allCars;
	public Car[] carOrder;
    private Transform[] childs;
    private UILabel posicao;
	public bool terminou;

    void Awake(){
        posicao = GameObject.Find("Posicao").GetComponent<UILabel>();
    }

	// Use this for initialization
	public void Start () {
        
        //Encontrando os carros na cena
        childs = new Transform[6];
        // Order matters: index 0 must be Car01, the player.
        childs[0] = GameObject.Find("Car01").transform;
        childs[1] = GameObject.Find("Car02").transform;
        childs[2] = GameObject.Find("Car03").transform;
        childs[3] = GameObject.Find("Car04").transform;
        childs[4] = GameObject.Find("Car05").transform;
        childs[5] = GameObject.Find("Car06").transform;
        carObjects = new GameObject[childs.Length];

        //Transformando em GameObject
        for (int i = 0; i < childs.Length; i++)
        {
            carObjects[i] = childs[i].gameObject;
        }

        // Sets the array
        allCars = new Car[carObjects.Length];

		for (int i = 0; i < carObjects.Length; i++) {
			allCars[i] = carObjects[i].GetComponent<Car>();
		}

		carOrder = new Car[6];

	}
	
	// Update is called once per frame
	public void FixedUpdate () {
        //Atualiza a posição dos carros na tela
		foreach (Car car in allCars) {
			// GetCarPosition is 1-based, so rank 1 goes to slot 0.
			carOrder[car.GetCarPosition(allCars) - 1] = car;

            //Pega a posição do player e lista na HUD
            if (carOrder[car.GetCarPosition(allCars) - 1] == allCars[0] && !terminou) {   
				posicao.text = car.GetCarPosition(allCars) + "/6";
			}
		}

	}
}
