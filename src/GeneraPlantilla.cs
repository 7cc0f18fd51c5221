/*
 * Sets up one round of a grid object-finding game for the room held in Level2.sala. Start resets
 * the shared round state, sets the grid size and offset for that room, then ElegirCategoria picks
 * a random prompt from the room's table. LeerCategoriaArray then splits the rows of
 * arrCategoriasDetalle into those matching the prompt and the rest, shuffles and trims both, and
 * instantiates one prefab per grid cell. The many static fields carry the chosen category, grid
 * size and clock flag for other scripts. OnGUI watches the hit counters in ElementoElegido and
 * loads the "fin" scene or reloads "sJuegoMuseo" when their limits are reached.
 */
using UnityEngine;

[System.Serializable]
public class GeneraPlantilla : MonoBehaviour
{
	/// <summary>
	/// Incremented once per instantiated figure in LeerCategoriaArray and never reset here, so as a
	/// static it keeps counting across rounds and scene loads.
	/// </summary>
	public static int contadorFiguras;

	/// <summary>
	/// Holds the prompt texts for table rows whose text is a one- or two-character number;
	/// ElegirCategoria parses that number and uses it as an index into this array.
	/// </summary>
	public string[] arregloAcentos;
	public GUISkin newSkin;
	public Texture2D logoTexture;
	public Transform plane;
	/// <summary>
	/// Indexed by the first value of an arrCategoriasDetalle row, so it needs an entry for every
	/// row index that can be picked, up to 180.
	/// </summary>
	public GameObject[] bloqueElemento;
	/// <summary>
	/// Category id the round asks for; LeerCategoriaArray compares detail values against it, and
	/// the spawned matching figures carry it as their name.
	/// </summary>
	public static int id_catDb;
	/// <summary>
	/// Position of the chosen row inside the room table, not the row's own first value.
	/// </summary>
	public static int catFigMostrar;
	/// <summary>
	/// Selects which arrCategoriasDetalle column is compared; LeerCategoriaArray adds one to it
	/// because column 0 holds the row index.
	/// </summary>
	public static int catColumna;
	public static string catBuscar;
	public Transform bloque;
	/// <summary>
	/// Grid size in cells; tilesx counts the inner loop positions along y and tilesy the outer loop
	/// positions along x, so a room places tilesx * tilesy figures.
	/// </summary>
	public static int tilesx;
	public static int tilesy;
	public static int score;
	/// <summary>
	/// Set once one or no items remain while the grid is being filled; Start clears it at the
	/// beginning of each round.
	/// </summary>
	public static bool ControlReloj;
	public int rangoMinimo;
	public int rangoMaximo;
	public int rangoMinimoBad;
	public int rangoMaximoBad;
	public int rangoMinimoOk;
	public int rangoMaximoOk;
	public int catLocal;
	/// <summary>
	/// Each row begins with its own index (0 to 180), followed by 13 values; LeerCategoriaArray
	/// reads the value in column catColumna + 1 and counts a row as a match when it equals
	/// id_catDb. For example, catColumna 2 compares column 3, so row 0 (value 27) matches category
	/// 27 and row 6 (value 23) matches category 23.
	/// </summary>
	public static int[][] arrCategoriasDetalle = new int[][] {new int[]{0,0,19,27,29,32,34,41,98,47,98,53,98,55},new int[]{1,0,19,98,30,33,34,41,98,47,98,98,98,55},new int[]{2,0,19,98,30,33,34,37,98,47,98,98,98,55},new int[]{3,0,19,98,29,32,34,41,98,47,50,98,98,55},new int[]{4,0,19,98,30,32,34,41,98,98,98,98,98,55},new int[]{5,0,19,27,30,33,34,41,98,47,98,98,98,55},new int[]{6,0,19,23,30,33,34,41,98,98,98,98,98,55},new int[]{7,0,19,20,30,33,34,37,98,47,98,98,98,55},new int[]{8,0,19,98,31,32,34,37,98,47,51,53,98,55},new int[]{9,0,19,98,30,32,34,98,98,47,51,53,98,36},new int[]{10,1,18,98,30,33,34,37,98,47,98,98,98,55},new int[]{11,1,18,24,30,33,34,41,98,47,98,98,98,55},new int[]{12,1,18,24,30,33,34,41,98,49,98,98,98,55},new int[]{13,1,18,20,30,33,34,37,98,47,98,98,98,55},new int[]{14,1,18,20,30,33,34,36,98,47,98,98,98,36},new int[]{15,11,18,98,29,32,34,37,98,47,50,98,98,55},new int[]{16,1,18,20,30,33,34,98,39,47,98,98,98,55},new int[]{17,1,18,98,29,32,34,37,98,47,50,98,98,55},new int[]{18,1,18,22,30,33,34,41,98,98,98,98,98,55},new int[]{19,1,18,21,30,33,34,40,98,98,98,98,98,55},new int[]{20,2,18,21,30,33,34,37,98,98,98,98,61,55},new int[]{21,2,18,22,30,33,34,37,98,98,98,98,61,55},new int[]{22,2,18,98,30,33,34,41,98,47,51,98,98,55},new int[]{23,2,18,21,30,33,34,37,98,98,98,98,61,55},new int[]{24,2,18,21,30,33,34,41,98,49,50,98,98,55},new int[]{25,2,18,24,30,33,34,37,98,47,98,98,98,55},new int[]{26,2,18,22,30,33,34,41,98,98,98,98,98,55},new int[]{27,2,18,21,29,33,34,41,98,98,50,98,98,55},new int[]{28,2,18,98,30,33,34,41,98,47,50,98,98,55},new int[]{29,2,18,98,30,33,34,41,42,98,50,98,98,55},new int[]{30,2,18,98,30,33,34,40,98,47,98,98,61,36},new int[]{31,2,18,98,30,33,34,37,43,98,98,53,98,55},new int[]{32,2,18,25,30,33,34,37,98,47,98,98,98,55},new int[]{33,2,18,22,30,33,34,37,98,98,98,98,98,55},new int[]{34,2,18,98,29,33,34,41,98,47,51,53,98,55},new int[]{35,2,18,98,30,33,34,41,98,48,50,98,98,55},new int[]{36,2,18,98,30,33,34,41,42,47,98,98,61,55},new int[]{37,2,18,98,30,33,34,40,98,98,98,98,98,55},new int[]{38,2,18,27,30,33,34,98,39,47,98,53,98,55},new int[]{39,2,18,98,30,33,34,98,39,47,50,98,98,55},new int[]{40,2,18,98,30,33,34,98,39,98,50,98,98,55},new int[]{41,2,18,28,31,32,34,41,98,98,98,98,98,55},new int[]{42,2,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{43,2,18,98,29,32,34,37,98,47,98,98,98,55},new int[]{44,2,18,21,30,33,34,37,98,98,50,98,98,55},new int[]{45,2,18,23,29,32,34,37,98,98,98,98,98,55},new int[]{46,2,18,98,29,33,34,40,98,47,98,98,98,55},new int[]{47,2,18,28,30,33,34,41,46,47,98,98,98,55},new int[]{48,2,18,25,30,33,34,41,39,47,98,98,98,55},new int[]{49,2,18,25,30,33,34,37,39,47,98,98,61,55},new int[]{50,2,18,24,30,33,34,41,98,47,98,98,98,55},new int[]{51,3,18,28,31,32,34,37,98,47,98,98,98,55},new int[]{52,3,18,22,30,33,34,37,98,98,98,98,98,55},new int[]{53,3,18,21,29,32,34,37,98,49,98,98,98,55},new int[]{54,3,18,98,29,33,34,41,98,47,98,98,98,55},new int[]{55,3,18,98,30,33,34,36,98,47,98,98,98,36},new int[]{56,3,18,98,30,33,34,41,98,48,50,98,98,55},new int[]{57,4,19,23,30,33,34,37,98,98,98,98,98,55},new int[]{58,4,19,98,30,33,34,39,39,47,98,98,98,55},new int[]{59,4,19,28,31,32,34,37,98,47,98,98,98,55},new int[]{60,4,19,28,31,32,34,37,98,47,98,98,98,55},new int[]{61,4,19,20,30,33,34,41,98,47,98,98,98,55},new int[]{62,4,19,98,31,32,34,41,98,47,98,98,98,55},new int[]{63,4,19,26,30,33,35,37,98,98,98,98,98,55},new int[]{64,4,19,98,30,33,34,37,98,98,98,98,98,55},new int[]{65,4,19,23,30,33,34,41,98,98,98,98,61,55},new int[]{66,4,19,25,29,33,34,41,98,47,98,98,98,55},new int[]{67,5,18,98,30,33,34,41,98,98,98,98,98,55},new int[]{68,5,18,98,30,33,34,41,98,48,50,98,98,55},new int[]{69,5,18,98,30,33,34,37,42,98,98,98,98,55},new int[]{70,5,18,20,30,33,34,41,98,47,98,98,98,55},new int[]{71,6,18,98,30,33,34,37,98,47,50,98,61,55},new int[]{72,6,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{73,6,18,21,30,33,34,37,98,98,98,98,98,55},new int[]{74,6,18,21,30,33,34,37,98,49,98,98,54,55},new int[]{75,6,18,98,30,33,34,37,98,47,98,98,98,55},new int[]{76,6,18,98,30,33,34,41,98,47,50,98,98,55},new int[]{77,6,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{78,6,18,27,30,33,34,40,98,47,98,53,98,55},new int[]{79,7,18,98,30,33,34,41,42,47,50,98,98,98},new int[]{80,7,18,98,30,33,34,37,43,47,50,98,98,98},new int[]{81,7,18,98,31,32,34,41,98,47,51,53,54,98},new int[]{82,7,18,28,31,32,34,37,46,47,98,98,98,98},new int[]{83,7,18,28,31,32,34,37,46,47,98,98,98,98},new int[]{84,7,18,98,30,33,34,37,98,48,50,98,98,98},new int[]{85,8,19,98,29,32,34,37,43,47,98,98,98,55},new int[]{86,8,19,21,30,33,34,37,98,47,98,98,98,55},new int[]{87,8,19,98,30,33,34,41,98,47,51,98,98,55},new int[]{88,8,19,21,30,33,34,37,98,98,98,98,54,55},new int[]{89,8,19,98,30,33,34,37,98,49,98,98,98,55},new int[]{90,9,18,25,30,33,34,40,98,47,98,98,98,55},new int[]{91,9,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{92,9,18,98,31,32,34,37,98,48,50,98,98,55},new int[]{93,9,18,21,30,33,34,41,98,98,98,98,98,55},new int[]{94,10,18,98,30,33,34,37,43,98,98,98,98,55},new int[]{95,10,18,98,17,33,34,37,98,47,51,98,98,55},new int[]{96,10,18,21,29,32,34,37,98,98,98,53,98,55},new int[]{97,10,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{98,10,18,25,30,33,34,41,98,47,51,53,98,55},new int[]{99,10,18,23,30,33,34,37,98,98,98,98,98,55},new int[]{100,11,18,98,30,33,34,37,43,47,50,98,98,55},new int[]{101,11,18,22,30,33,34,37,98,98,98,98,98,55},new int[]{102,11,18,98,30,33,34,37,98,48,50,98,98,55},new int[]{103,11,18,27,30,33,34,41,98,47,98,53,98,55},new int[]{104,11,18,98,30,33,34,41,98,47,98,98,61,55},new int[]{105,11,18,24,30,33,34,41,98,47,98,53,98,55},new int[]{106,11,18,98,31,32,34,37,98,47,98,53,98,55},new int[]{107,11,18,98,30,33,34,39,39,47,98,98,98,55},new int[]{108,11,18,98,98,33,34,37,98,47,51,98,98,55},new int[]{109,11,18,25,30,33,34,37,98,47,98,98,98,55},new int[]{110,11,18,98,30,33,34,37,98,47,98,98,98,55},new int[]{111,11,18,98,29,33,34,41,98,47,51,98,98,55},new int[]{112,11,18,24,30,33,34,36,98,47,98,98,98,36},new int[]{113,11,18,98,30,33,34,36,98,47,51,53,98,36},new int[]{114,11,18,24,30,33,34,41,98,47,98,98,98,55},new int[]{115,12,18,98,30,33,34,41,98,48,50,98,98,55},new int[]{116,12,18,22,29,33,34,41,98,98,98,98,98,55},new int[]{117,12,18,20,29,32,34,37,98,49,98,98,98,55},new int[]{118,12,18,98,30,33,34,37,43,98,98,98,98,55},new int[]{119,12,18,26,30,33,35,41,98,98,98,98,98,55},new int[]{120,12,18,26,30,33,35,41,98,98,98,98,98,55},new int[]{121,12,18,26,30,33,35,41,98,98,98,98,98,55},new int[]{122,12,18,98,30,33,34,37,98,98,98,98,98,55},new int[]{123,13,19,26,30,33,35,37,98,98,98,98,98,55},new int[]{124,13,19,22,30,33,34,37,98,98,98,98,98,55},new int[]{125,13,19,22,30,33,34,41,98,98,98,98,98,55},new int[]{126,13,19,27,30,33,34,41,98,47,98,53,61,55},new int[]{127,13,19,24,30,33,34,37,98,47,98,98,98,55},new int[]{128,14,18,98,30,33,34,37,98,47,50,98,98,55},new int[]{129,14,18,98,30,33,34,37,98,47,50,98,98,55},new int[]{130,14,18,98,30,33,34,37,98,98,98,98,98,55},new int[]{131,14,18,98,29,33,34,37,98,47,50,52,98,55},new int[]{132,14,18,24,30,33,34,37,98,47,98,98,54,55},new int[]{133,14,18,28,31,32,34,37,46,47,98,98,98,55},new int[]{134,14,18,21,30,33,34,40,98,98,98,53,98,55},new int[]{135,14,18,21,29,33,34,37,98,49,98,98,98,55},new int[]{136,14,18,27,30,33,34,37,98,47,98,53,98,55},new int[]{137,14,18,22,30,33,34,41,98,98,98,98,98,55},new int[]{138,14,18,98,30,33,34,38,98,48,50,98,98,55},new int[]{139,14,18,98,30,33,34,37,42,47,50,98,98,55},new int[]{140,14,18,23,30,33,34,37,98,98,98,98,98,55},new int[]{141,14,18,23,30,32,34,37,98,98,98,98,98,55},new int[]{142,14,18,98,31,32,34,37,98,48,50,98,98,55},new int[]{143,14,18,25,30,33,34,37,98,98,98,98,98,55},new int[]{144,14,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{145,15,18,21,29,32,34,41,98,98,98,98,98,55},new int[]{146,15,18,98,29,32,34,41,46,47,51,98,98,55},new int[]{147,15,18,28,31,32,34,41,98,47,98,98,98,55},new int[]{148,15,18,25,29,33,34,41,43,47,51,98,98,55},new int[]{149,15,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{150,15,18,24,30,33,34,41,98,47,98,98,98,55},new int[]{151,15,18,98,30,32,34,41,43,98,98,98,98,55},new int[]{152,16,18,98,30,33,34,37,98,47,98,98,98,55},new int[]{153,16,18,27,29,32,34,37,98,47,98,53,98,55},new int[]{154,16,18,98,30,32,34,41,98,98,98,98,98,55},new int[]{155,16,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{156,16,18,26,29,33,35,41,98,47,98,52,98,55},new int[]{157,16,18,26,30,33,35,41,98,47,98,98,98,55},new int[]{158,17,18,27,30,33,34,41,98,47,98,53,98,55},new int[]{159,17,18,98,30,33,34,37,98,47,51,98,98,55},new int[]{160,17,18,25,29,33,34,41,98,47,98,98,98,55},new int[]{161,17,18,98,31,32,34,41,98,47,98,98,98,55},new int[]{162,17,18,21,29,32,34,41,98,49,98,98,98,55},new int[]{163,17,18,98,30,33,34,41,98,47,98,98,98,55},new int[]{164,17,18,20,30,33,34,41,98,47,98,98,98,55},new int[]{165,17,18,24,31,32,34,41,98,47,98,98,98,55},new int[]{166,17,18,98,30,33,34,41,42,47,50,98,61,55},new int[]{167,17,18,98,29,33,34,41,98,47,51,53,98,36},new int[]{168,17,18,98,29,33,34,41,98,47,98,98,98,55},new int[]{169,17,18,28,31,32,34,41,46,47,98,98,98,55},new int[]{170,17,18,24,30,33,34,41,98,47,98,98,98,55},new int[]{171,60,18,25,98,33,34,98,98,98,98,98,98,55},new int[]{172,60,18,27,29,32,34,98,98,98,98,98,98,55},new int[]{173,60,18,20,98,33,34,98,98,98,98,98,98,55},new int[]{174,98,19,22,98,33,34,98,98,98,98,98,98,55},new int[]{175,98,19,98,98,33,34,98,98,98,51,98,98,55},new int[]{176,98,19,98,98,33,34,98,98,48,50,98,98,55},new int[]{177,98,18,20,98,33,34,41,98,98,98,98,98,55},new int[]{178,98,18,98,98,33,34,98,98,98,51,98,98,55},new int[]{179,98,18,24,98,33,34,98,98,98,98,98,98,55},new int[]{180,98,18,98,98,33,34,41,98,98,98,98,98,55}};
	// categorias por sala
	public static UnityScript.Lang.Array arrSalaUno = new UnityScript.Lang.Array(new object[]{new object[]{0,18,"Busca 2 objetos que \n comienzan con consonante",1},new object[]{1,54,"Busca 2 objetos que \n vuelen",11},new object[]{2,20,"Busca 2 objetos \n relacionados a un deporte",2},new object[]{3,52,"0",10},new object[]{4,21,"Busca 2 \n animales",2},new object[]{5,51,"1",9},new object[]{6,0,"Busca 2 objetos que \n comienzan con A",0},new object[]{7,22,"Busca 2 \n partes del cuerpo",2},new object[]{8,7,"Busca 2 objetos que \n comienzan con H",0},new object[]{9,2,"Busca 2 objetos que \n comienzan con C",0},new object[]{10,1,"Busca 2 objetos que \n comienzan con B",0},new object[]{11,9,"Busca 2 objetos que \n comienzan con J",0},new object[]{12,16,"Busca 2 objetos  \n que comienzan con S",0}});
	/// <summary>
	/// Every room row has the form {index, category id, prompt text, column}; ElegirCategoria reads
	/// elements 1 to 3 by position and never reads element 0.
	/// </summary>
	public UnityScript.Lang.Array arrSalaDos = new UnityScript.Lang.Array(new object[]{new object[]{0,23,"Busca 2 objetos \n que haya en el universo",2},new object[]{1,54,"Busca 2 objetos que \n vuelen",11},new object[]{2,36,"Busca 2 objetos  \n con llantas",12},new object[]{3,24," Busca 2 \n juguetes",2},new object[]{4,19,"Busca 2 objetos  \n que comienzan con vocal",1},new object[]{5,5,"Busca 2 objetos  \n que comienzan con F ",0},new object[]{6,1,"Busca 2 objetos  \n que comienzan con B",0},new object[]{7,22,"Busca 2 \n partes del cuerpo",2},new object[]{8,50,"Busca 2 cosas  \n que se comen",9},new object[]{9,2,"Busca 2 objetos  \n que comienzan con C",0},new object[]{10,3,"Busca 2 objetos  \n que comienzan con D",0},new object[]{11,9,"Busca 2 objetos  \n que comienzan con J",0},new object[]{12,17,"Busca 2 objetos  \n que comienzan con T",0},new object[]{13,60,"Busca 2 objetos  \n que comienzan con V",0},new object[]{14,61,"Busca 2 objetos  \n que se escriben con LL",11}});
	public UnityScript.Lang.Array arrSalaTres = new UnityScript.Lang.Array(new object[]{new object[]{0,25,"Busca 2 \n utensilios de la cocina",2},new object[]{1,26,"Busca 2 \n puntos cardinales",2},new object[]{2,31,"3",3},new object[]{3,48,"Busca 2 \n frutas",8},new object[]{4,33,"4",4},new object[]{5,27,"Busca 2 \n instrumentos musicales",2},new object[]{6,51,"5",9},new object[]{7,29,"Busca 2 \n palabras agudas",3},new object[]{8,49,"Busca 2 \n objetos del mar ",8},new object[]{9,50,"Busca 2 cosas \n que se comen",9},new object[]{10,12,"Busca 2 objetos  \n que comienzan con N",0},new object[]{11,10,"Busca 2 objetos  \n que comienzan con L",0},new object[]{12,13,"Busca 2 objetos  \n que comienzan con O",0},new object[]{13,30,"Busca 2 objetos  \n con acento grave",3}});
	/// <summary>
	/// Two rows share the leading value 9; this does not affect selection, because rows are chosen
	/// by their position in the array.
	/// </summary>
	public UnityScript.Lang.Array arrSalaCuatro = new UnityScript.Lang.Array(new object[]{new object[]{0,7,"Busca 2 objetos  \n que comienzan con H",0},new object[]{1,28,"6",2},new object[]{2,39,"Busca 2 objetos  \n que se escriben con CH",7},new object[]{3,53,"Busca 2 \n objetos ruidosos",10},new object[]{4,49,"Busca 2 \n relacionados al agua o al mar",8},new object[]{5,3,"Busca 2 objetos \n que comienzan con D",0},new object[]{6,40,"Busca 2 objetos \n que llevan RR",6},new object[]{7,41,"Busca 2 objetos \n que llevan R",6},new object[]{8,4,"Busca 2 objetos \n que comienzan con E",0},new object[]{9,50,"Busca 2 objetos  \n que se comen",9},new object[]{9,5,"Busca 2 objetos  \n que comienzan con F",0},new object[]{10,12,"Busca 2 objetos  \n que comienzan con N",0},new object[]{11,14,"Busca 2 objetos  \n que comienzan con P",0},new object[]{12,17,"Busca 2 objetos  \n que comienzan con T",0},new object[]{13,30,"Busca 2 objetos  \n con acento grave",3}});
	public UnityScript.Lang.Array arrSalaCinco = new UnityScript.Lang.Array(new object[]{new object[]{0,40,"Busca 2 objetos  \n que llevan RR",6},new object[]{1,26,"Busca 2 \n puntos cardinales",2},new object[]{2,35,"7",5},new object[]{3,29,"Busca 2 \n palabras agudas",3},new object[]{4,2,"Busca 2 objetos  \n que comienzan con C",0},new object[]{5,36,"Busca 2 objetos  \n con ruedas",12},new object[]{6,46,"Busca  2 figuras  \n con menos de 8 lados",7},new object[]{7,31,"8",3},new object[]{8,42,"9",7},new object[]{9,43,"10",7},new object[]{10,6,"Busca 2 objetos  \n que comienzan con G",0},new object[]{11,15,"Busca 2 objetos  \n que comienzan con R",0},new object[]{12,16,"Busca 2 objetos  \n que comienzan con S",0},new object[]{13,30,"Busca 2 objetos  \n con acento grave",3}});
	public UnityScript.Lang.Array arrOk;
	public UnityScript.Lang.Array arrBad;
	public static int cat;
	public UnityScript.Lang.Array joined;
	public static UnityScript.Lang.Array joinedE;
	public UnityScript.Lang.Array joinedA;
	public UnityScript.Lang.Array joinedB;
	public UnityScript.Lang.Array arrA;
	public UnityScript.Lang.Array arrB;
	/// <summary>
	/// True when the prompt came from arregloAcentos rather than straight from the room table.
	/// </summary>
	public static bool catInspector;
	public UnityScript.Lang.Array aCatDetCo;
	public UnityScript.Lang.Array aCatDetPa;
	public int BanderaBoton;
	/// <summary>
	/// Subtracted from the grid position of each spawned figure, so a positive value moves the grid
	/// toward negative x or y; DistFigZ is used directly as the z of every figure.
	/// </summary>
	public static float DistFigX;
	public static float DistFigY;
	public static float DistFigZ;
	// contador
	public static int StartClock;
	/// <summary>
	/// Counts frames, not seconds: Update adds 1 on every frame that falls in the first second of
	/// each two-second cycle of Time.time.
	/// </summary>
	public static float tiempoMuseo;

	public void Update()
	{
		// Time.time % 2 lies in [0, 2), so at a steady 60 frames per second this adds about 60
		// over every two seconds.
		if (Time.time % 2 < 1)
			tiempoMuseo += 1;
	}

	public void Start()
	{
		// These statics outlive scene loads, so they have to be cleared here before a new round
		// starts.
		ControlReloj = false;
		catBuscar = "";
		tiempoMuseo = 0;
		ElementoElegido.figNombre = "";
		ElementoElegido.errores = 0;
		// Written to the Unity console only, for tracing which room is built.
		Debug.Log("SALA A GENERAR : " + Level2.sala);

		UnityScript.Lang.Array sala = null;
		// Rooms 1 to 5 grow the grid from 3x5 (15 figures) up to 5x7 (35 figures); each room also
		// sets its own offsets and prompt table.
		switch (Level2.sala)
		{
			case 1:
				print("Sala 1");
				tilesx = 3;
				tilesy = 5;
				DistFigX = -0.6f;
				DistFigY = -0.8f;
				DistFigZ = -2f;
				sala = arrSalaUno;
				break;
			case 2:
				print("Sala 2");
				tilesx = 3;
				tilesy = 6;
				DistFigX = -0.3f;
				DistFigY = -0.8f;
				DistFigZ = -2f;
				sala = arrSalaDos;
				break;
			case 3:
				print("Sala 3");
				tilesx = 4;
				tilesy = 6;
				DistFigX = -0.3f;
				DistFigY = -0.2f;
				DistFigZ = -1.8f;
				sala = arrSalaTres;
				break;
			case 4:
				tilesx = 4;
				tilesy = 7;
				DistFigX = 0.5f;
				DistFigY = 0.1f;
				DistFigZ = -1.4f;
				print("Sala 4");
				sala = arrSalaCuatro;
				break;
			case 5:
				tilesx = 5;
				tilesy = 7;
				DistFigX = 0.7f;
				DistFigY = 0.7f;
				DistFigZ = -0.4f;
				print("Sala 5");
				sala = arrSalaCinco;
				break;
			// With an unknown room, tilesx, tilesy, the offsets and id_catDb keep whatever values
			// they held from the previous round, because they are static.
			default:
				print("None");
				break;
		}
		if (sala != null)
			ElegirCategoria(sala);
		// Runs even when no room matched, using the category and grid values already in the
		// statics.
		LeerCategoriaArray();
	}

	void ElegirCategoria(UnityScript.Lang.Array sala)
	{
		// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
		// length - 1.
		catFigMostrar = Random.Range(0, sala.length);
		object[] fila = (object[])sala[catFigMostrar];
		id_catDb = (int)fila[1];
		catColumna = (int)fila[3];
		catBuscar = (string)fila[2];
		// Prompts longer than two characters are shown as written; shorter ones, such as "3" or
		// "10", are numbers.
		if (catBuscar.Length > 2)
		{
			catInspector = false;
		}
		else
		{
			catInspector = true;
			// For example, the room-three row with text "3" shows arregloAcentos[3]; int.Parse
			// throws on text that is not a number.
			catBuscar = arregloAcentos[int.Parse(catBuscar)];
		}
	}

	/// <summary>
	/// Must run after ElegirCategoria has set id_catDb and catColumna and after Start has set
	/// tilesx, tilesy and the offsets.
	/// </summary>
	public void LeerCategoriaArray()
	{
		cat = id_catDb;
		// Column 0 of every detail row is its own index, so prompt column 0 maps to array column
		// 1.
		int columna = catColumna + 1;
		UnityScript.Lang.Array coinciden = new UnityScript.Lang.Array();
		UnityScript.Lang.Array resto = new UnityScript.Lang.Array();

		for (int x = 0; x < arrCategoriasDetalle.Length; x++)
		{
			// Each stored pair keeps the row index (later used to pick the prefab) and the
			// compared value (later used as the object name).
			int valor = arrCategoriasDetalle[x][columna];
			if (valor == cat)
				coinciden.Add(new int[] { x, valor });
			else
				resto.Add(new int[] { x, valor });
		}

		// Shuffled and then cut from the front: three matches are kept when at least three exist,
		// otherwise two; with fewer than two matches the loop removes nothing and fewer are kept.
		joinedA = RandomizeArray(coinciden);
		int cuantos = joinedA.length >= 3 ? 3 : 2;
		while (joinedA.length > cuantos)
			joinedA.Shift();

		// Fills the remaining cells with non-matching rows; for room 1 with three matches this is
		// 3 * 5 - 3 = 12.
		int restantes = tilesx * tilesy - cuantos;
		joinedB = RandomizeArray(resto);
		while (joinedB.length > restantes)
			joinedB.Shift();

		// The combined list is shuffled again so the matches don't sit together at the start of
		// the grid.
		UnityScript.Lang.Array todos = joinedA.Concat(joinedB);
		todos = RandomizeArray(todos);

		// With fewer than four items no figures are spawned at all.
		if (todos.length >= 4)
		{
			// The outer loop steps x by 1.3 units and the inner loop steps y by 1.35 units; with
			// DistFigX = -0.6 the first column sits at x = 0.6 and the second at x = 1.9.
			for (int columnaGrid = 0; columnaGrid < tilesy; columnaGrid++)
			{
				for (int filaGrid = 0; filaGrid < tilesx; filaGrid++)
				{
					contadorFiguras++;
					// Always takes the head of the list and removes it after spawning, so the list
					// works as a queue.
					int[] elemento = (int[])todos[0];
					GameObject figura = (GameObject)Instantiate(bloqueElemento[elemento[0]], new Vector3(columnaGrid * 1.3f - DistFigX, filaGrid * 1.35f - DistFigY, DistFigZ), Quaternion.identity);
					// Matching figures end up named with the category id, which allows a match to
					// be recognised by the object's name.
					figura.name = "" + elemento[1];
					todos.Shift();
					// In a 15-cell grid filled from 15 items, one item is left after the 14th
					// figure, so the flag is set then and stays set for the last figure.
					if (todos.length <= 1)
						ControlReloj = true;
				}
			}
		}
	}

	/// <summary>
	/// In-place Fisher-Yates shuffle: it reorders the array it is given and returns that same
	/// array, and an empty array passes through unchanged.
	/// </summary>
	public UnityScript.Lang.Array RandomizeArray(UnityScript.Lang.Array data)
	{
		int total = data.length;
		for (int i = 0; i < total; i++)
		{
			// j is drawn from i up to total - 1 because the upper bound is exclusive, so each
			// position is swapped only with itself or a later one.
			int j = Random.Range(i, total);
			object temp = data[i];
			data[i] = data[j];
			data[j] = temp;
		}
		return data;
	}

	/// <summary>
	/// OnGUI can run several times per frame, so both branches reset their counters before loading
	/// a scene to keep them from firing again.
	/// </summary>
	public void OnGUI()
	{
		// Copies the category again on every GUI pass, so cat matches id_catDb even if another
		// script has changed it.
		cat = id_catDb;
		GUI.color = Color.white;
		// Twenty total hits ends the game: all counters and fondo.tiempoJuego are cleared before
		// the "fin" scene is loaded.
		if (ElementoElegido.aciertosTotales >= 20)
		{
			ElementoElegido.aciertos = 0;
			ElementoElegido.errores = 0;
			ElementoElegido.aciertosTotales = 0;
			fondo.tiempoJuego = 0;
			Application.LoadLevel("fin");
		}
		else if (ElementoElegido.aciertos == 2)
		{
			// The box is drawn only in the pass where the condition holds, because aciertos is
			// reset straight after, so it may barely appear before the scene reloads.
			GUI.Box(new Rect(Screen.width / 4, Screen.height - 135, 350, 40), "pintar  " + ElementoElegido.score);
			// Time bonus: while fondoJuego.tiempoPuntuacion is under 30, fondo.tiempoJuego is
			// added to the score and the sum is truncated to an int, so 12 + 7.8 becomes 19.
			if (fondoJuego.tiempoPuntuacion < 30)
				ElementoElegido.score = (int)(ElementoElegido.score + fondo.tiempoJuego);
			ElementoElegido.aciertos = 0;
			// Reloading this scene runs Start again, which picks a new prompt and builds a fresh
			// grid.
			Application.LoadLevel("sJuegoMuseo");
		}
	}
}
