// The game's scenes, which are not in the code: for each level of the build this creates the
// objects, named as the scripts look them up, with their scripts and inspector values, as the
// engine would when it loads the level. Art is a blank placeholder named after its field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each level is a builder handed to Engine.AddLevel, which the engine runs when that level loads.
/// Every builder makes objects with Obj, Text, Picture or Shape and attaches scripts with Add. Add
/// fills a script's empty art fields before the inspector lambda runs, so values set in a lambda
/// win over placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>Adds the levels to the build, in build order.</summary>
    public static void Register()
    {
        // The order of the AddLevel calls gives the build indices: Preload is 0 and is the level
        // Main loads first, Museo is 1, sJuegoMuseo is 2, Inicio is 3, and so on down the list.
        Engine.AddLevel("Preload", () =>
        {
            Add<PreloadScene>(Obj("Preload"));
            // These two objects carry only a GUIText and no script.
            Text("Porcentaje");
            Text("Adivinanza");
        });
        Engine.AddLevel("Museo", Museo);
        Engine.AddLevel("sJuegoMuseo", JuegoMuseo);
        Engine.AddLevel("Inicio", Inicio);
        Engine.AddLevel("PantallaInicial", () => Lone<PantallaInicial>());
        Engine.AddLevel("instrucciones", () =>
        {
            Lone<instrucciones>();
            // Add returns the script, and .gameObject leads back to its object, so
            // letreroControles lands on the same "LetreroControles" object as controles; levels
            // TomaUNO, fin and Inicio use the same chaining.
            Add<letreroControles>(Add<controles>(Text("LetreroControles")).gameObject);
        });
        // Lone names the object after the type, so movie joins cambioEscena1 on an object called
        // "cambioEscena1".
        Engine.AddLevel("TomaUNO", () => Add<movie>(Lone<cambioEscena1>().gameObject));
        Engine.AddLevel("TomaDOS", () => Lone<cambioEscena2>());
        Engine.AddLevel("TomaTRES", () => Lone<cambioEscena3>());
        Engine.AddLevel("TomaCUATRO", () => Lone<cambioEscena4>());
        Engine.AddLevel("PuertaUNO", () => Lone<cambioPuerta1>());
        Engine.AddLevel("PuertaUNOB", () => Lone<cambioPuerta1B>());
        Engine.AddLevel("PuertaDos", () => Lone<cambioPuerta2>());
        Engine.AddLevel("PuertaDOSB", () => Lone<cambioPuerta2B>());
        Engine.AddLevel("PuertaTres", () => Lone<cambioPuerta3>());
        Engine.AddLevel("PuertaTRESB", () => Lone<cambioPuerta3B>());
        Engine.AddLevel("PuertaCuatro", () => Lone<cambioPuerta4>());
        Engine.AddLevel("PuertaCinco", () => Lone<cambioPuerta5>());
        Engine.AddLevel("instruccionesSala1", () => Lone<instruccionesSalaUno>());
        Engine.AddLevel("fin", () =>
        {
            Add<SalaActivarFin>(Obj("Fin"));
            // Placeholders skips array fields, because an array type is not a UnityEngine.Object,
            // so arrays are set here. For example, five blanks named "materials[0]" to
            // "materials[4]".
            Add<FinJuegoFondo>(Shape("Fondo"), c => c.materials = Arts<Material>("materials", 5));
            Add<DespliegaPuntaje>(Add<dbScoreLevel>(Obj("Puntajes")).gameObject);
            Add<ConectorDB>(Obj("ConectorBD"));
            Add<LetreroPuntaje_old>(Text("Puntaje"));
            Add<Buttons>(Picture("Volver"), c => c.scene = "Museo");
        });
        Engine.AddLevel("finAlterno", () =>
        {
            Add<finAlterno>(Obj("Fin"));
            Add<FinAlternoFondo>(Shape("Fondo"), c => c.materials = Arts<Material>("materials", 5));
            var troll = Obj("Troll");
            // The Animation goes on before the script, so it is already on the object when
            // TrollAlterno is added.
            troll.AddComponent<Animation>();
            Add<TrollAlterno>(troll);
            Add<ConectorDB>(Obj("ConectorBD"));
        });
        Engine.AddLevel("finMuseo", () =>
        {
            Add<fondoFinMuseo>(Shape("Fondo"), c => c.materials = Arts<Material>("materials", 1));
            Add<MuseoValidaFin>(Obj("Fin"));
            Add<Buttons>(Picture("Volver"), c => c.scene = "Museo");
        });
        Engine.AddLevel("TomaFinalUNO", () => Lone<cambioEscFinal01>());
        Engine.AddLevel("creditos", () => Lone<creditos>());
    }

    static void Museo()
    {
        var astrid = Obj("Astrid");
        astrid.AddComponent<CharacterController>();
        astrid.AddComponent<Collider>();
        Add<AstridMovimientos>(astrid);
        Add<pushObject>(astrid);
        Add<loadLevel>(astrid);
        // Both camera scripts follow Astrid's Transform, which exists because astrid was created
        // above.
        Add<SmoothFollow>(Obj("Main Camera"), c => c.target = astrid.transform);
        Add<cameraCollider>(Obj("CamaraAstrid"), c => c.target = astrid.transform);
        var letrero = Obj("LetreroSala");
        letrero.AddComponent<AudioSource>();
        Add<LetreroSala>(letrero, c =>
        {
            // One trigger prefab per row of each static syllable table, good rows and bad rows
            // kept apart.
            c.salaLetrero = Signs(LetreroSala.aSalaSilaba);
            c.salaLetreroBad = Signs(LetreroSala.aSalaSilabaBad);
        });
        // Seven objects, SyllableText_0 to SyllableText_6, each holding the script class of the
        // same name.
        for (int n = 0; n <= 6; n++)
        {
            // The class is looked up by name in the assembly that holds SyllableText_0, so the
            // non-generic AddComponent(Type) is used; a missing class gives a null type and the
            // AddComponent call fails.
            Component script = Picture("SyllableText_" + n).AddComponent(typeof(SyllableText_0).Assembly.GetType("SyllableText_" + n));
            // Add<T> is not used here, so the placeholders are filled by hand, before the texture
            // array is set.
            Placeholders(script);
            // Each script's own DividePalabra_n field gets six blanks, e.g. "DividePalabra_3[0]"
            // to "DividePalabra_3[5]" for n = 3.
            script.GetType().GetField("DividePalabra_" + n).SetValue(script, Arts<Texture2D>("DividePalabra_" + n, 6));
        }
        Add<BackGroundText>(Picture("BackGroundText"));
        Add<AstridEnergia>(Picture("Energia"));
        // Enemy puts the Troll at (0, 0, 10) and Kramp at (10, 0, 0), each with a Rigidbody,
        // Animation and AudioSource, and both chase Astrid's Transform.
        Add<TrollScript>(Enemy("Troll", 0, 0, 10), c => c.other = astrid.transform);
        Add<KrampScript>(Enemy("Kramp", 10, 0, 0), c => c.other = astrid.transform);
        // These objects have nothing but a Transform at the origin.
        foreach (string name in new[] { "puerta1", "puerta2", "puerta3", "puerta4", "puerta5", "rejaEscalera", "reja1", "reja2", "caja" })
            Obj(name);
        for (int n = 1; n <= 5; n++)
        {
            int room = n;
            var sala = Obj("sala" + room);
            sala.AddComponent<Collider>().isTrigger = true;
            // The rooms sala1 to sala5 are triggers whose Level2 gets salaC 1 to 5 in the same
            // order.
            Add<Level2>(sala, c => c.salaC = room);
        }
        Obj("AstridTrip").AddComponent<Collider>();
        var silaba = Obj("Silaba");
        silaba.AddComponent<Collider>();
        silaba.AddComponent<AudioSource>();
        Add<SilabaSonido>(silaba);
        var estrella = Obj("Estrella");
        estrella.AddComponent<Collider>();
        // Stars makes a fresh "stars" prefab with a ParticleEmitter on each call.
        Add<aStars>(estrella, c => c.Pstars = Stars());
        var nave = Obj("EstatuaNave");
        nave.AddComponent<Animation>();
        Add<EstatuaNave>(nave);
        Add<CameraRotate>(Obj("Planeta"));
        Add<followAstrid>(Obj("Robot", 0, 0, -3), c => c.other = astrid.transform);
        var astronauta = Obj("Astronauta", -10, 0, 0);
        astronauta.AddComponent<CharacterController>();
        Add<mov_astron>(astronauta);
        Add<fadeOut>(Shape("Luz"));
        var creditos = Obj("Creditos");
        creditos.AddComponent<Collider>();
        Add<creditosMostrar>(creditos);
        // Five game-wide scripts share the one object "Juego".
        var juego = Obj("Juego");
        Add<HideCursorScript>(juego);
        Add<PauseMenuScript>(juego);
        Add<NoMostrarLetrero>(juego);
        Add<ControlAciertos>(juego);
        Add<silabaElegida>(juego);
    }

    static void JuegoMuseo()
    {
        // A single emitter, shared by every tile built below.
        ParticleEmitter stars = Stars();
        Add<GeneraPlantilla>(Obj("Plantilla"), c =>
        {
            // One tile per row of arrCategoriasDetalle: row 2, for example, becomes prefab "figura
            // 2" with material "figura 2".
            c.bloqueElemento = Enumerable.Range(0, GeneraPlantilla.arrCategoriasDetalle.Length).Select(row => Tile(row, stars)).ToArray();
            // Eleven strings, "arregloAcentos[0]" to "arregloAcentos[10]".
            c.arregloAcentos = Enumerable.Range(0, 11).Select(i => "arregloAcentos[" + i + "]").ToArray();
        });
        Add<LetreroCategoria>(Text("Categoria"));
        Add<LetreroObjetos>(Text("Letrero"));
        Add<LetreroTiempo>(Text("Reloj"));
        Add<LetreroPuntajeJugador>(Text("textoPuntaje"));
        Add<fondo>(Shape("Fondo"), c => c.materials = Arts<Material>("materials", 10));
        Add<fondoJuego>(Shape("FondoJuego"), c => c.materials = Arts<Material>("materials", 5));
        // An object named "99" with a Renderer, a Collider and its own ElementoElegido; unlike the
        // tiles, it gets no Pstars here.
        var logo = Shape("99");
        logo.AddComponent<Collider>();
        Add<ElementoElegido>(logo);
        Add<micro>(Shape("Micro"), c => c.materials = Arts<Material>("materials", 6));
        Add<microG>(Picture("MicroG"), c => c.DivideMicro_0 = Arts<Texture2D>("DivideMicro_0", 6));
        Add<microSound>(Obj("MicroSonido"));
        Add<intermitente>(Shape("Reloj3D"), c => c.textures = Arts<Texture>("textures", 3));
        Add<GeneraElementoN>(Obj("Rejilla"));
    }

    static void Inicio()
    {
        // UpdateScript is chained onto the "iniciojs" object that iniciojs created.
        Add<UpdateScript>(Add<iniciojs>(Obj("iniciojs")).gameObject);
        Add<LetreroUsuario>(Text("textoUsuario"));
        Add<LetreroPuntaje>(Text("textoPuntaje"));
        Add<btnJugar>(Picture("btnJugar"), c => c.scene = "PantallaInicial");
        // Two pictures with no script, each showing a blank texture named after the object.
        Picture("pantallaCargarDatos");
        Picture("imgHacer");
        Add<btnContinuarJuego>(Picture("btnContinuar"));
        Add<btnNuevaPartida>(Picture("btnNuevo"));
    }

    /// <summary>A tile prefab of the object search, for one row of arrCategoriasDetalle.</summary>
    static GameObject Tile(int row, ParticleEmitter stars)
    {
        // The tile is made through Engine.Prefab instead of Obj, and it is named after its row.
        GameObject tile = Engine.Prefab("figura " + row);
        // The material goes into sharedMaterial, so it keeps the name "figura N" until a script
        // reads renderer.material, which makes a " (Instance)" copy.
        tile.AddComponent<Renderer>().sharedMaterial = Art<Material>("figura " + row);
        tile.AddComponent<Collider>();
        Add<ElementoElegido>(tile, c => c.Pstars = stars);
        return tile;
    }

    /// <summary>One trigger prefab per syllable row, in the rows' order.</summary>
    static GameObject[] Signs(UnityScript.Lang.Array rows) => Enumerable.Range(0, rows.length).Select(i =>
    {
        // Each row is an object[] whose element 1 is the prefab's name; a row of any other shape
        // fails the cast.
        GameObject sign = Engine.Prefab((string)((object[])rows[i])[1]);
        sign.AddComponent<Collider>().isTrigger = true;
        return sign;
    }).ToArray();

    static ParticleEmitter Stars() => Engine.Prefab("stars").AddComponent<ParticleEmitter>();

    static GameObject Enemy(string name, float x, float y, float z)
    {
        GameObject enemy = Obj(name, x, y, z);
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<Animation>();
        enemy.AddComponent<AudioSource>();
        return enemy;
    }

    /// <summary>
    /// Without coordinates the object sits at the origin; the GameObject constructor also enters it
    /// into the loaded level.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    static GameObject Text(string name)
    {
        GameObject g = Obj(name);
        g.AddComponent<GUIText>();
        return g;
    }

    static GameObject Picture(string name)
    {
        GameObject g = Obj(name);
        // The placeholder texture takes the object's name, e.g. "btnJugar".
        g.AddComponent<GUITexture>().texture = Art<Texture2D>(name);
        return g;
    }

    static GameObject Shape(string name)
    {
        GameObject g = Obj(name);
        g.AddComponent<Renderer>();
        return g;
    }

    /// <summary>A level whose one object holds one script.</summary>
    static T Lone<T>() where T : MonoBehaviour => Add<T>(Obj(typeof(T).Name));

    static T Add<T>(GameObject g, Action<T> inspector = null) where T : Component
    {
        // The order is fixed: create the component, fill null art fields, then apply inspector
        // values, so a lambda can overwrite a placeholder.
        var script = g.AddComponent<T>();
        Placeholders(script);
        inspector?.Invoke(script);
        return script;
    }

    /// <summary>Fills each empty art field of a script (texture, clip, material, style) with a blank named after it.</summary>
    static void Placeholders(Component script)
    {
        // Only public instance fields declared on the script's own class are filled; fields
        // inherited from a base script stay as they are.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            // A field that already holds a value, for example from its initializer, is kept.
            if (field.GetValue(script) != null) continue;
            // In these stubs GUIStyle is not a UnityEngine.Object, so it needs its own case.
            if (type == typeof(GUIStyle)) field.SetValue(script, new GUIStyle());
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                // This branch covers art such as Texture2D, AudioClip, Material or Font.
                // Components and GameObjects are left null, since they stand for other scene
                // objects that a blank cannot replace. A Texture2D field called "fondo", for
                // instance, gets a blank Texture2D named "fondo".
                var art = (UnityEngine.Object)Activator.CreateInstance(type);
                art.name = field.Name;
                field.SetValue(script, art);
            }
        }
    }

    /// <summary>
    /// The new() constraint limits Art to types with a public parameterless constructor, which the
    /// stub art classes have.
    /// </summary>
    static T Art<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    /// <summary>
    /// Blanks are indexed from 0: Arts&lt;Texture&gt;("textures", 3) gives "textures[0]",
    /// "textures[1]" and "textures[2]".
    /// </summary>
    static T[] Arts<T>(string field, int count) where T : UnityEngine.Object, new() =>
        Enumerable.Range(0, count).Select(i => Art<T>(field + "[" + i + "]")).ToArray();
}
