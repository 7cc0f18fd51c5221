/*
 * Spawns the syllable signs of a five-room word puzzle and opens each room's door once the player
 * has touched all of that room's correct syllables. Start reads saved progress into the static
 * room flags and destroys the gates and doors already opened. Update then advances a per-frame
 * timer, and once it reaches 1, Posicion calls GeneraLetreros every frame to spawn the current
 * room's correct and decoy signs from two position tables. OnGUI compares AstridMovimientos.silaba
 * with the current room's syllables, latching a flag for each correct one and draining energy on
 * decoys; when every flag is set it plays the door sound and loads that room's door scene. All
 * progress lives in static fields, so it outlasts those scene loads and is shared by every
 * instance.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject, because both sound methods call
/// GetComponent&lt;AudioSource&gt;().
/// </summary>
public class LetreroSala:MonoBehaviour{

	public AudioClip clip;
	public AudioClip clipDoor;
	/// <summary>
	/// Multiplied by ten before a clip starts and divided by ten afterwards; with the default 50,
	/// the component volume goes to 500 and then to 5.
	/// </summary>
	public float volumen=50;
	/// <summary>
	/// Astrid's world position, captured in OnGUI when room one's door opens; astridSilaba later
	/// moves her by this value.
	/// </summary>
	public static Vector3 posionFinal;
	/// <summary>
	/// astridSilaba acts only when this is 1 and then raises it to 2, so the move happens once each
	/// time it is set to 1.
	/// </summary>
	public static int paso;
	/// <summary>
	/// s1 to s7 latch which correct syllables of the current room have been touched; rooms two to
	/// five use only s1 to s4 or s5, and ApagarSilabas clears all seven.
	/// </summary>
	public static bool s1=false;
	public static bool s2=false;
	public static bool s3=false;
	public static bool s4=false;
	public static bool s5=false;
	public static bool s6=false;
	public static bool s7=false;
	
	/// <summary>
	/// a1 to a5 mark rooms whose door has opened, set by the PuertaSala methods or by Start from
	/// saved progress; they stop GeneraLetreros and the door trigger from running again for that
	/// room.
	/// </summary>
	public static bool a1=false;
	public static bool a2=false;
	public static bool a3=false;
	public static bool a4=false;
	public static bool a5=false;
	public static int iLetreroSalaNoMostar=0;
	
	/// <summary>
	/// Prefabs are picked at the same index as the matching table row, so this array must follow
	/// aSalaSilaba's order and hold at least 26 entries; salaLetreroBad must follow aSalaSilabaBad
	/// and hold at least 17.
	/// </summary>
	public GameObject[] salaLetrero;
	public GameObject[] salaLetreroBad;
	/// <summary>
	/// lsc and lsi are the counts of correct and decoy signs for the current room, and ts is their
	/// total; all three are set in Posicion.
	/// </summary>
	public static int lsc;
	public static int lsi;
	public static int ts;
	/// <summary>
	/// pac and pai are row offsets into aSalaSilaba and aSalaSilabaBad; because the counters start
	/// at 1, an offset of -1 makes room one begin at row 0.
	/// </summary>
	public static int pac;
	public static int pai;
	/// <summary>
	/// i and j drive GeneraLetreros, while k and l drive Limpia; those loops never reset them, so
	/// vLimpia or Start must zero them before another pass can spawn or remove signs.
	/// </summary>
	public static int i;
	public static int j;
	public static int k;
	public static int l;
	public static int GuardarSala;

	/// <summary>
	/// Grows by 0.01566 each frame in Update, so it reaches 1 after 64 frames and 2 after 128;
	/// Start resets it to 0.
	/// </summary>
	public static float tiempoLetreroSala;
	
	//                                                      NumLetreros  Silaba      PosX      PosY        PosZ
	public static UnityScript.Lang.Array aSalaSilaba=new object[][]{new object[]{  0,              "Pa",		-1.8f,		0,		11.7f	       },
													 new object[]{  1,              "le",		-0.2f,		0,		-3.6f	       },
													 new object[]{  2,              "on",		-5.4f,		0,		-0.6f	       },
													 new object[]{  3,              "to",		9.1f,		0,		6.6f		   },
													 new object[]{  4,              "lo",		5.8f,		0,		-5.4f	       },
													 new object[]{  5,              "gi",		3,			0,		5.6f	       },
													 new object[]{  6,              "a",		-3.2f,		1.66f,	6.5f	       },//anterior
													 new object[]{  7,              "Na",		-2.77f,		0.01f,	-8.86f	       },
													 new object[]{  8,              "ve",		7.47f,		3.2f,	7.97f	       },
													 new object[]{  9,              "ga",		-3.72f,	    3.2f,	1.96f	       },
													 new object[]{  10,             "cion",	    2.29f,	    3.2f,	-9.04f		   },
													 new object[]{  11,             "As",		    0,		    5.34f,	1.41f		   },
													 new object[]{  12,             "tro",	    -9.19f,	    5.34f,	1.4f	   },
													 new object[]{  13,             "no",		7.65f,		5.1f,	1.21f	       },
													 new object[]{  14,             "mi",		-3.09f,		0,		0.71f	       },
													 new object[]{  15,             "a",		    -3.2f,		1.66f,	6.5f	       },//anterior
													 new object[]{  16,             "He",		11.71f,	    5.35f,	0.97f	       },
													 new object[]{  17,             "me",		0.44f,		5.35f,	-15.03f	       },
													 new object[]{  18,             "ro",		-11.63f,  	5.35f,	1.33f	       },
													 new object[]{  19,             "te",		0.35f,		0,		5.39f	       },
													 new object[]{  20,             "ca",		0.67f,		5.35f,	10.43f	       },
													 new object[]{  21,             "Car",		-0.96f,		5.34f,	-7.78f	       },
													 new object[]{  22,             "to",		-8.7f,		3.2f,	6.4f	       },
													 new object[]{  23,             "gra",		6.5f,		0,		-0.71f	       },
													 new object[]{  24,             "fi",		3.44f,		3.2f,	-2.84f	       },
													 new object[]{  25,             "a",		-3.2f,		1.66f,	6.5f	       } //anterior

													 
												 };//end Array
	

													 
	/// <summary>
	/// Rows are grouped by room. In aSalaSilaba, room one uses rows 0–6, room two 7–10, room three
	/// 11–15, room four 16–20 and room five 21–25. In this decoy table, room one uses 0–3, two 4–7,
	/// three 8–10, four 11–14 and five 15–16. Column 1 becomes the spawned object's name and
	/// columns 2–4 its position.
	/// </summary>
	public static UnityScript.Lang.Array aSalaSilabaBad=new object[][]{new object[]{  0,              "Pal",		1.8f,		0,		11.7f		   },
													 new object[]{  1,              "eon",		0.2f,		0,		3.6f	       },
													 new object[]{  2,              "tol",		5.4f,		0,		1.6f	       },
													 new object[]{  3,              "gia",		-5.8f,		0,		-5.4f		   },
													 new object[]{  4,              "Nav",		1.8f,		3.2f,	11.7f	       },
													 new object[]{  5,              "veg",		0.2f,		3.2f,	3.6f	       },
													 new object[]{  6,              "ci",		5.4f,		3.2f,	1.6f	       },
													 new object[]{  7,              "on",		-5.8f,	    3.2f,	-5.4f		   },
													 new object[]{  8,              "ast",		1.8f,		0,		11.7f	       },
													 new object[]{  9,              "ro",		0.2f,		0,		3.6f	       },
													 new object[]{  10,             "mia",		5.4f,		0,		1.6f	       },
													 new object[]{  11,             "hem",		1.8f,		0,		11.7f	       },
													 new object[]{  12,             "mer",		0.2f,		0,		3.6f	       },
													 new object[]{  13,             "tec",		5.4f,		0,		1.6f	       },
													 new object[]{  14,             "ot",		-5.8f,		0,		-5.4f	       },
													 new object[]{  15,             "gr",		1.8f,		3.2f,  	11.7f	       },
													 new object[]{  16,             "afi",		0.2f,		3.2f,	3.6f	       }
												 };//end Array
	
	/// <summary>
	/// Runs every frame once the timer reaches 1. It picks the room from
	/// SalaActivarFin.sLetreroSala and loads that room's counts and offsets; since GeneraLetreros
	/// spawns only while i is below ts, calls after the first full pass add nothing.
	/// </summary>
	public virtual void Posicion(){
		// Copied before the two overrides below can change sLetreroSala, so BackGroundText gets
		// the value from before this call.
		BackGroundText.PAROL= SalaActivarFin.sLetreroSala;
		
		// Room one is forced until sl2 is set or signs are disabled.
		if(!SalaActivarFin.sLetreroSalaNoActivar && !SalaActivarFin.sl2){SalaActivarFin.sLetreroSala=1;}
		// With signs disabled and room five reached, no room's signs are shown and every gate and
		// door is removed.
		if(SalaActivarFin.sLetreroSalaNoActivar &&SalaActivarFin.sl5){SalaActivarFin.sLetreroSala=0;liberarSalas();}
		Debug.Log("Letrero de sala a mostrar :"+SalaActivarFin.sLetreroSala);
		switch(SalaActivarFin.sLetreroSala){
			//SALA 1
			case 0:
			break;
			case 1:

			// Room one example: lsc 7, lsi 4, ts 11 and both offsets -1, so GeneraLetreros spawns
			// rows 0–6 (Pa to a) and decoy rows 0–3 (Pal to gia).
			lsc=7;//Letreros de la sala
			lsi=4;//Letreros del infierno
			ts=lsc+lsi;
			pac=-1;
			pai=-1;
			if(!a1)
				GeneraLetreros();
			
			break;
			//SALA 2
			case 2:
			lsc=4;//Letreros de la sala
			lsi=4;//Letreros del infierno
			ts=lsc+lsi;
			// Room two: rows 7–10 (Na, ve, ga, cion) and decoy rows 4–7.
			pac=6;
			pai=3;
			if(!a2)
				GeneraLetreros();
			break;
			
			//SALA 3
			case 3:
			lsc=5;
			lsi=3;
			ts=lsc+lsi;
			// Room three: rows 11–15 and decoy rows 8–10.
			pac=10;
			pai=7;
			if(!a3)
				GeneraLetreros();
			break;
			//SALA 4
			case 4:
			lsc=5;//Letreros de la sala
			lsi=4;//Letreros del infierno
			ts=lsc+lsi;
			
			// Room four: rows 16–20 and decoy rows 11–14.
			pac=15;
			pai=10;
			if(!a4)
				GeneraLetreros();
			break;
			case 5:
			lsc=5;//Letreros de la sala
			lsi=2;//Letreros del infierno
			ts=lsc+lsi;
			
			// Room five: rows 21–25 and decoy rows 15–16.
			pac=20;
			pai=14;
			if(!a5)
				GeneraLetreros();
			break;
	 }
	}
	
	
	/// <summary>
	/// Advances the shared counter i from its current value up to ts. The first lsc steps place
	/// correct signs, and the remaining lsi steps use j as a separate counter starting at 1 for
	/// decoys. Each object is named after its syllable so that Limpia can later find it by name.
	/// </summary>
	public virtual void GeneraLetreros(){//VAMOS A GENERAR LOS LETREROS 
	while(i<ts){
			i++;
		if(i<=lsc){//Al ser menor o igual que el numero de letreros de sala hacemos lo siguiente
										
				Vector3 v=new Vector3(System.Convert.ToSingle(((object[])aSalaSilaba[i+pac])[2]),System.Convert.ToSingle(((object[])aSalaSilaba[i+pac])[3]),System.Convert.ToSingle(((object[])aSalaSilaba[i+pac])[4]));//Nos cogemos la posición de la silaba del array de silabas
				var p=Instantiate(salaLetrero[i+pac], v, Quaternion.identity) as GameObject;//Instanciamos el objeto como prefab de unity
				
				p.name=""+((object[])aSalaSilaba[i+pac])[1];//Ponemos el nombre del objeto en hierarchy
				
				// Resetting j while correct signs are placed means decoys always start at j=1,
				// whatever j held before.
				j=0;
		}else if(i<=ts){//Una vez se han generado los letreros de sala se generan los del infierno
		
			j=j+1;//Si no el i irá por el 7+1=8 y nos cogería otros datos del array que no queremos
				
				Vector3 w=new Vector3(System.Convert.ToSingle(((object[])aSalaSilabaBad[j+pai])[2]),System.Convert.ToSingle(((object[])aSalaSilabaBad[j+pai])[3]),System.Convert.ToSingle(((object[])aSalaSilabaBad[j+pai])[4]));//Igual que letrero sala pero con los del infierno
				var o=Instantiate(salaLetreroBad[j+pai], w, Quaternion.identity) as GameObject;//Instanciamos el objeto como prefab
				o.name=""+((object[])aSalaSilabaBad[j+pai])[1];//Ponemos el nombre del objeto en hierarchy
		}else{
		
		Debug.Log("***"+i);
		
		}//Else
	}//While
	
}
	
	/// <summary>
	/// Does nothing when ts is 0, which Start sets when a saved game is loaded. GameObject.Find
	/// returns one object per call, so each table row removes at most a single object with that
	/// name.
	/// </summary>
	public static void Limpia(){//Limpiamos en caso de que haya letreros en la escena (mismo procedimiento que aquel de arriba pero usando find y destroy
		if(ts>0){
		while(l<ts){
			
			l=l+1;
			if(l<=lsc){
				
				var limpa=GameObject.Find(""+((object[])aSalaSilaba[l+pac])[1]);
				Destroy(limpa);
				k=0;
			}else if(l<=ts){
				k=k+1;
				var ba=GameObject.Find(""+((object[])aSalaSilabaBad[k+pai])[1]);
				Destroy(ba);
			}else{
			i=0;
			Debug.Log("***"+i);
			}
		}
		}
	}
	
	/// <summary>
	/// Zeroes all four shared counters so that the next GeneraLetreros or Limpia call runs its full
	/// pass again.
	/// </summary>
	public static void vLimpia(){
	i=0;j=0;k=0;l=0;
	
	}
	
	public virtual void Start(){//AQUI MIRAMOS QUE SALAS YA ESTAN DESBLOQUEADAS PARA QUE NO NOS APAREZCAN SUS LETREROS
		if(iniciojs.cargarPartida){//Si has pulsado el boton nuevo partida
		ts=0;//El total de letreros se pone a cero 
		Level2.sala=iniciojs.salasAbiertas;//Miramos por que sala te has quedado y en cuantas estabas para generar los letreros
		// Each case marks rooms one to n as opened and sets sl2 up to sl(n+1); room five sets sl2
		// to sl5, the same as room four.
		switch(iniciojs.salasAbiertas){
			case 1:
			a1=true;//La sala 1 ya está activada
			SalaActivarFin.sl2=true;
			break;
			case 2:
			SalaActivarFin.sl2=true;
			SalaActivarFin.sl3=true;
			a1=true;
			a2=true;
			break;
			case 3:
			SalaActivarFin.sl2=true;
			SalaActivarFin.sl3=true;
			SalaActivarFin.sl4=true;
			a1=true;
			a2=true;
			a3=true;
			
			break;
			case 4:
			SalaActivarFin.sl2=true;
			SalaActivarFin.sl3=true;
			SalaActivarFin.sl4=true;
			SalaActivarFin.sl5=true;
			a1=true;
			a2=true;
			a3=true;
			a4=true;
			
			break;
			case 5:
			SalaActivarFin.sl2=true;
			SalaActivarFin.sl3=true;
			SalaActivarFin.sl4=true;
			SalaActivarFin.sl5=true;
			a1=true;
			a2=true;
			a3=true;
			a4=true;
			a5=true;
			break;
			
		}//Switch salas abiertas

	
}else{
	// Without a saved game, only identificadorJuego is reset; the room flags keep whatever values
	// they already hold.
	iniciojs.identificadorJuego=0;
}
		// The timer and i restart, so the signs for the room being entered appear again after 64
		// frames.
		tiempoLetreroSala=0;
		i=0;
		// Removes the gates and doors of every room up to Level2.sala and of later rooms already
		// marked opened; the stair gate is always removed, and reja1 and reja2 from room three on.
		switch(Level2.sala){
	
			case 1:
			// ApagarSilabas runs first, so the touched flags and the syllable display start blank
			// in this scene.
			ApagarSilabas();
			rejaEscalera();
			// The box is removed only while room one is still closed.
			if(!a1){caja();}
			sala1Activa();
			if(a2){sala2Activa();}
			if(a3){sala3Activa();reja1();reja2();}
			if(a4){sala4Activa();}
			if(a5){sala5Activa();}
			break;
			case 2:
			ApagarSilabas();
			rejaEscalera();
			sala1Activa();
			sala2Activa();
			if(a3){sala3Activa();reja1();reja2();}
			if(a4){sala4Activa();}
			if(a5){sala5Activa();}
			break;
			case 3:
			ApagarSilabas();
			rejaEscalera();
			sala1Activa();
			sala2Activa();
			sala3Activa();reja1();reja2();
			if(a4){sala4Activa();}
			if(a5){sala5Activa();}
			break;
			case 4:
			ApagarSilabas();
			rejaEscalera();
			sala1Activa();
			sala2Activa();
			sala3Activa();
			sala4Activa();
			reja1();reja2();
			if(a5){sala5Activa();}
			break;
			case 5:
			ApagarSilabas();
			rejaEscalera();
			sala1Activa();
			sala2Activa();
			sala3Activa();
			sala4Activa();
			sala5Activa();
			reja1();reja2();
			break;
		
		}
		
		

	}
	
	
	/// <summary>
	/// The timer is counted in frames, not seconds, so the delay before signs appear depends on
	/// frame rate.
	/// </summary>
	public virtual void Update(){
		tiempoLetreroSala+=0.01566f;
		if(tiempoLetreroSala>=1){
		Posicion();
		}
	
	
	}
	
	
	/// <summary>
	/// Unity can call this several times in one frame, once per GUI event, so each check here may
	/// run more than once per frame.
	/// </summary>
	public virtual void OnGUI(){
		// A 0 becomes 1 here, but the check two steps below can set it back to 0 when signs are
		// disabled after room five.
		if(SalaActivarFin.sLetreroSala==0)
		{
			SalaActivarFin.sLetreroSala=1;
		}
		if(iniciojs.partidaGuardada){
			// Used up once: after a save, the signs of the next room (salasAbiertas plus one) are
			// shown.
			iniciojs.partidaGuardada=false;
			SalaActivarFin.sLetreroSala=iniciojs.salasAbiertas+1;
		}
		if(SalaActivarFin.sLetreroSalaNoActivar &&SalaActivarFin.sl5){SalaActivarFin.sLetreroSala=0;}
		switch(SalaActivarFin.sLetreroSala){
			// Clears display indices 1 to 6 and opens every door.
			case 0:
				
				SyllableText_1.INDICE=0;
				SyllableText_2.INDICE=0;
				SyllableText_3.INDICE=0;
				SyllableText_4.INDICE=0;
				SyllableText_5.INDICE=0;
				SyllableText_6.INDICE=0;
				
				sala1Activa();
				sala2Activa();
				sala3Activa();
				sala4Activa();
				sala5Activa();
				
			break;
			case 1:
				// Each check latches: once a syllable has been touched its flag stays true,
				// keeping it lit until ApagarSilabas clears the flags.
				if(AstridMovimientos.silaba=="Pa" || s1){
					s1=true;
					SyllableText_0.INDICE=1;
				}
				if(AstridMovimientos.silaba=="le" || s2){
					s2=true;
					SyllableText_1.INDICE=1;
				}
				if(AstridMovimientos.silaba=="on" || s3){
					s3=true;
					SyllableText_2.INDICE=1;
				}
				if(AstridMovimientos.silaba=="to" || s4){
					s4=true;
					SyllableText_3.INDICE=1;
				}
				if(AstridMovimientos.silaba=="lo" || s5){
					s5=true;
					SyllableText_4.INDICE=1;
				}
				if(AstridMovimientos.silaba=="gi" || s6){
					s6=true;
					SyllableText_5.INDICE=1;
				}
				if(AstridMovimientos.silaba=="a" || s7){
					s7=true;
					SyllableText_6.INDICE=1;
				}
				// All seven are touched and room one is still closed, so Astrid's position is
				// saved and the door scene is loaded; PuertaSalaUno sets a1 first, so this does
				// not fire again.
				if(s1 && s2 && s3 && s4 && s5 && s6 && s7 && !a1){
					posionFinal=GameObject.Find("Astrid").transform.position;

					SonidoPuerta();
					PuertaSalaUno();
				}
				// These four strings are room one's decoy rows, so touching any of them costs
				// energy through EnergiaSilaba.
				if(AstridMovimientos.silaba=="Pal" || AstridMovimientos.silaba=="eon" || AstridMovimientos.silaba=="tol" || AstridMovimientos.silaba=="gia"){
					EnergiaSilaba();
					SonidoSilabas();
					
				}
				
				// Shown only while room one is the last room opened.
				if(a1 && !a2 && !a3 && !a4 && !a5){
					GUI.color=Color.green;
					GUI.Label(new Rect(Screen.width/10+100,Screen.height-80,200,100),"Ya puedes entrar a la Sala Uno ");
					SyllableText_0.INDICE=1;
					SyllableText_1.INDICE=1;
					SyllableText_2.INDICE=1;
					SyllableText_3.INDICE=1;
					SyllableText_4.INDICE=1;
					SyllableText_5.INDICE=1;
					SyllableText_6.INDICE=1;
					
						
						sala1Activa();
						rejaEscalera();caja();
				}
			break;
			case 2:
				// Room two has four correct syllables; cion lights both index 4 and index 5.
				if(AstridMovimientos.silaba=="Na"|| s1){
					s1=true;
					SyllableText_1.INDICE=2;
				}
				if(AstridMovimientos.silaba=="ve"|| s2){
					s2=true;
					SyllableText_2.INDICE=2;
				}
				if(AstridMovimientos.silaba=="ga"|| s3){
					s3=true;
					SyllableText_3.INDICE=2;
				}
				if(AstridMovimientos.silaba=="cion"|| s4){
					s4=true;
					SyllableText_4.INDICE=2;
					SyllableText_5.INDICE=2;
				}
				if(s1 && s2 && s3 && s4 && !a2){
					SonidoPuerta();
					PuertaSalaDos();
				}
				// on is correct in room one but a decoy here, because only the current room's case
				// is checked.
				if(AstridMovimientos.silaba=="Nav"||AstridMovimientos.silaba=="veg"||AstridMovimientos.silaba=="ci"||AstridMovimientos.silaba=="on"){
					EnergiaSilaba();
					SonidoSilabas();
					
				}
				if(a1 && a2 && !a3 && !a4 && !a5){
					GUI.color=Color.green;
					GUI.Label(new Rect(Screen.width/10+100,Screen.height-80,200,100),"Ya puedes entrar a la Sala Dos ");
					SyllableText_1.INDICE=2;
					SyllableText_2.INDICE=2;
					SyllableText_3.INDICE=2;
					SyllableText_4.INDICE=2;
					SyllableText_5.INDICE=2;
					sala1Activa();
					sala2Activa();
					}
				
			break;
			case 3:
				if(AstridMovimientos.silaba=="As" || s1){
					s1=true;
					SyllableText_1.INDICE=3;
				}
				if(AstridMovimientos.silaba=="tro"|| s2){
					s2=true;
					SyllableText_2.INDICE=3;
				}
				if(AstridMovimientos.silaba=="no"|| s3){
					s3=true;
					SyllableText_3.INDICE=3;
				}
				if(AstridMovimientos.silaba=="mi"|| s4){
					s4=true;
					SyllableText_4.INDICE=3;
				}
				if(AstridMovimientos.silaba=="a"|| s5){
					s5=true;
					SyllableText_5.INDICE=3;
				}
				if(s1 && s2 && s3 && s4 && s5 && !a3){
					SonidoPuerta();
					PuertaSalaTres();
				}
				// ro is a decoy here but correct in room four.
				if(AstridMovimientos.silaba=="ast"||AstridMovimientos.silaba=="ro"||AstridMovimientos.silaba=="mia"){
					EnergiaSilaba();
					SonidoSilabas();
					
				}
				if(a1 && a2 && a3 && !a4 && !a5 ){
					GUI.color=Color.green;
					GUI.Label(new Rect(Screen.width/10+100,Screen.height-80,200,100),"Ya puedes entrar a la Sala Tres ");
					SyllableText_1.INDICE=3;
					SyllableText_2.INDICE=3;
					SyllableText_3.INDICE=3;
					SyllableText_4.INDICE=3;
					SyllableText_5.INDICE=3;
					sala1Activa();
					sala2Activa();
					sala3Activa();}
			break;
			case 4:
				if(AstridMovimientos.silaba=="He"||s1){
					s1=true;
					SyllableText_1.INDICE=4;
				}
				if(AstridMovimientos.silaba=="me"|| s2){
					s2=true;
					SyllableText_2.INDICE=4;
				}
				if(AstridMovimientos.silaba=="ro" || s3){
					s3=true;
					SyllableText_3.INDICE=4;
				}
				if(AstridMovimientos.silaba=="te" || s4){
					s4=true;
					SyllableText_4.INDICE=4;
				}
				if(AstridMovimientos.silaba=="ca"|| s5){
					s5=true;
					SyllableText_5.INDICE=4;
				}
				if(s1 && s2 && s3 && s4 && s5 && !a4){
					SonidoPuerta();
					PuertaSalaCuatro();
				}
				if(AstridMovimientos.silaba=="hem"||AstridMovimientos.silaba=="mer"||AstridMovimientos.silaba=="tec" ||AstridMovimientos.silaba=="ot"){
					EnergiaSilaba();
					SonidoSilabas();
					
				}
				if(a1 && a2 && a3 && a4 && !a5){
					GUI.color=Color.green;
					GUI.Label(new Rect(Screen.width/10+100,Screen.height-80,200,100),"Ya puedes entrar a la Sala Cuatro ");
					SyllableText_1.INDICE=4;
					SyllableText_2.INDICE=4;
					SyllableText_3.INDICE=4;
					SyllableText_4.INDICE=4;
					SyllableText_5.INDICE=4;
					sala1Activa();
					sala2Activa();
					sala3Activa();
					sala4Activa();
					}
			break;
			case 5:
				if(AstridMovimientos.silaba=="Car"|| s1){
					s1=true;
					SyllableText_1.INDICE=5;
				}
				if(AstridMovimientos.silaba=="to"|| s2){
					s2=true;
					SyllableText_2.INDICE=5;
				}
				if(AstridMovimientos.silaba=="gra" || s3){
					s3=true;
					SyllableText_3.INDICE=5;
				}
				if(AstridMovimientos.silaba=="fi"|| s4){
					s4=true;
					SyllableText_4.INDICE=5;
				}
				// a is correct in rooms one, three and five, each checked only in its own case.
				if(AstridMovimientos.silaba=="a"|| s5){
					s5=true;
					SyllableText_5.INDICE=5;
				}
				// Unlike the other rooms, the scene load is requested before the door sound is
				// started.
				if(s1 && s2 && s3 && s4 && s5 && !a5){
					PuertaSalaCinco();
					SonidoPuerta();
				}
				if(AstridMovimientos.silaba=="gr"||AstridMovimientos.silaba=="afi" ){
					EnergiaSilaba();
					SonidoSilabas();
				}
				if(a1 && a2 && a3 && a4 && a5){
					GUI.color=Color.green;
					// SalaActivarFin.escenaFinal picks which of the two final messages is shown.
					if(SalaActivarFin.escenaFinal == false)
					{
						GUI.Label(new Rect(Screen.width/10+100,Screen.height-80,200,100),"Ya puedes entrar a la Sala Cinco ");
					}else
					{
						GUI.Label(new Rect(Screen.width/10+100,Screen.height-80,200,100),"Ya puedes entrar a todas las Salas ");
					}
					
					SyllableText_1.INDICE=5;
					SyllableText_2.INDICE=5;
					SyllableText_3.INDICE=5;
					SyllableText_4.INDICE=5;
					SyllableText_5.INDICE=5;
					sala1Activa();
					sala2Activa();
					sala3Activa();
					sala4Activa();
					sala5Activa();}
			break;
		}
	
	}
	/// <summary>
	/// Each of these removes the first scene object GameObject.Find returns for one fixed name.
	/// </summary>
	public virtual void rejaEscalera(){
	var reja=GameObject.Find("rejaEscalera");
	Destroy(reja);
	}
	public virtual void reja1(){
	var reja=GameObject.Find("reja1");
	Destroy(reja);
	}
	public virtual void reja2(){
	var reja=GameObject.Find("reja2");
	Destroy(reja);
	}
	public virtual void caja(){
	var caja=GameObject.Find("caja");
	Destroy(caja);
	}
	/// <summary>
	/// Opening a room means destroying its door object, named puerta followed by the room number.
	/// </summary>
	public virtual void sala1Activa(){
		var puerta1=GameObject.Find("puerta1");
		Destroy(puerta1);
	
		
	}
	public virtual void sala2Activa(){
		var puerta2=GameObject.Find("puerta2");
		Destroy(puerta2);
		
	}
	public virtual void sala3Activa(){
		var puerta3=GameObject.Find("puerta3");
		Destroy(puerta3);
		
	
}
	public virtual void sala4Activa(){
		var puerta4=GameObject.Find("puerta4");
		Destroy(puerta4);
		
	}
		public virtual void sala5Activa(){
		var puerta5=GameObject.Find("puerta5");
		Destroy(puerta5);
		
	}
	
	
	
	/// <summary>
	/// Clears display indices 1–5 and every s flag; indices 0 and 6 are cleared only while room
	/// one's signs are active, since only room one lights them. Emptying silaba also stops the last
	/// touched syllable from counting again.
	/// </summary>
	public static void ApagarSilabas() {
		
		SyllableText_1.INDICE=0;
		SyllableText_2.INDICE=0;
		SyllableText_3.INDICE=0;
		SyllableText_4.INDICE=0;
		SyllableText_5.INDICE=0;
		if(SalaActivarFin.sLetreroSala==1){
			SyllableText_0.INDICE=0;
			SyllableText_6.INDICE=0;
		}
		s1=false;
		s2=false;
		s3=false;
		s4=false;
		s5=false;
		s6=false;
		s7=false;
				
		AstridMovimientos.silaba=string.Empty;
		}
		public virtual void SonidoSilabas(){
		//AUDIO
       			GetComponent<AudioSource>().volume = volumen * 10;//AUDIO
        		// PlayClipAtPoint plays the clip at the fixed world point (1,1,1), not at this
        		// object's position.
        		AudioSource.PlayClipAtPoint(clip,new Vector3(1, 1, 1));//AUDIO
       			GetComponent<AudioSource>().volume = volumen / 10;
		}
		/// <summary>
		/// Same steps as SonidoSilabas, but with the door clip.
		/// </summary>
		public virtual void SonidoPuerta(){
		//AUDIO
       			GetComponent<AudioSource>().volume = volumen * 10;//AUDIO
        		AudioSource.PlayClipAtPoint(clipDoor,new Vector3(1, 1, 1));//AUDIO
       			GetComponent<AudioSource>().volume = volumen / 10;
		}
		
		public virtual void EnergiaSilaba(){
		// No energy is taken during the first frames after a reset. Clearing silaba makes one
		// decoy pick count only once instead of once per frame.
		AstridMovimientos.silaba=string.Empty;
		// A value of 2 is reached about 128 frames after Start at the Update rate.
		if(tiempoLetreroSala>2){
			AstridEnergia.energiaSilaba();
		}
		}
	/// <summary>
	/// The flag is set before loading; because static fields outlast the scene change, the door
	/// scene and the next Start both see room one as opened.
	/// </summary>
	public virtual void PuertaSalaUno(){
		a1=true; 
		Application.LoadLevel("PuertaUNO");
		
	}
	public virtual void PuertaSalaDos(){
		a2=true;
		Application.LoadLevel("PuertaDos");
		
	}
	public virtual void PuertaSalaTres(){
		a3=true;
		Application.LoadLevel("PuertaTres");
		
	}
	public virtual void PuertaSalaCuatro(){
		a4=true;
		Application.LoadLevel("PuertaCuatro");
		
	}
	public virtual void PuertaSalaCinco(){
		a5=true;
		Application.LoadLevel("PuertaCinco");
		
	}
	
	/// <summary>
	/// Sets every unlock flag and destroys all gates and doors. Posicion calls this every frame
	/// while signs are disabled after room five, and later calls find nothing left to remove.
	/// </summary>
	public virtual void liberarSalas(){
	Debug.Log("Liberar Salas");
	SalaActivarFin.sLetreroSalaNoActivar=true;
		SalaActivarFin.sl2=true;
	SalaActivarFin.sl3=true;
	SalaActivarFin.sl4=true;
	SalaActivarFin.sl5=true;
	
	var reja=GameObject.Find("rejaEscalera");
	Destroy(reja);
	var reja1=GameObject.Find("reja1");
	Destroy(reja1);
	var reja2=GameObject.Find("reja2");
	Destroy(reja2);
		var puerta1=GameObject.Find("puerta1");
		Destroy(puerta1);
		var puerta2=GameObject.Find("puerta2");
		Destroy(puerta2);
		var puerta3=GameObject.Find("puerta3");
		Destroy(puerta3);
		var puerta4=GameObject.Find("puerta4");
		Destroy(puerta4);
		var puerta5=GameObject.Find("puerta5");
		Destroy(puerta5);
	}
	
	/// <summary>
	/// Acts only when paso is 1. Translate adds posionFinal to Astrid's position as an offset along
	/// her own local axes, then paso becomes 2 so the move is not repeated.
	/// </summary>
	public virtual void astridSilaba(){
	GameObject astrid=GameObject.Find("Astrid");
	switch(paso){
			case 1:
			paso++;
				astrid.transform.Translate(posionFinal);
				var posS=GameObject.Find("Astrid").transform.position;
					Debug.Log("posionSilaba: "+posS+" paso: "+paso);
				break;
		}
					}
}
