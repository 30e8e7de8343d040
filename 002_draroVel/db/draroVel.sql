-- Base de datos del framework 002_draroVel (zFrmIngreso, zFormInicio, pantallas de AdmonDelSistema, zBuscador,
-- zPaginacion, ManejadorErrores) para MariaDB detrás del sustituto de SQL Server (stubs/SqlServer).
-- Los parámetros llevan los nombres que manda el código, que también son nombres de columnas: por eso las columnas
-- van calificadas. Los valores llegan como texto (AppDatabase los manda como varchar).

-- Parámetros del sistema: ACTION = acciones de los botones (zBoton.Accion), VERSION = versión de la base.
CREATE TABLE IF NOT EXISTS ZeusFW_Parametros (
    id_parametro INT AUTO_INCREMENT PRIMARY KEY,
    ds_tipo      VARCHAR(20)  NOT NULL,
    ds_codigo    VARCHAR(50)  NOT NULL,
    ds_titulo    VARCHAR(200) NOT NULL,
    ds_valor     VARCHAR(200) NULL,
    UNIQUE (ds_tipo, ds_codigo)
);

CREATE TABLE IF NOT EXISTS ZeusFW_Roles (
    id_role   INT AUTO_INCREMENT PRIMARY KEY,
    ds_codigo VARCHAR(50)  NOT NULL UNIQUE,
    ds_role   VARCHAR(200) NOT NULL,
    in_activo BOOLEAN      NOT NULL DEFAULT 1
);

-- Acciones (parámetros ACTION) que tiene cada rol.
CREATE TABLE IF NOT EXISTS ZeusFW_Roles_Acciones (
    id_role      INT NOT NULL,
    id_parametro INT NOT NULL,
    PRIMARY KEY (id_role, id_parametro)
);

CREATE TABLE IF NOT EXISTS ZeusFW_Perfiles (
    id_perfil      INT AUTO_INCREMENT PRIMARY KEY,
    ds_codigo      VARCHAR(100) NOT NULL UNIQUE,
    nm_nombre      VARCHAR(50)  NOT NULL,
    ds_descripcion VARCHAR(255) NULL,
    in_activo      BOOLEAN      NOT NULL DEFAULT 1
);

-- Menú de zFormInicio: id_padre 0 = menú principal; ds_formulario = forma que abre (ZMenus.FrmShowMultiplex).
CREATE TABLE IF NOT EXISTS ZeusFW_Menus (
    id_menu          INT PRIMARY KEY,
    id_padre         INT          NOT NULL DEFAULT 0,
    ds_titulo        VARCHAR(100) NOT NULL,
    ds_descripcion   VARCHAR(255) NOT NULL DEFAULT '',
    ds_formulario    VARCHAR(255) NOT NULL DEFAULT '',
    ds_acceso_rapido VARCHAR(20)  NOT NULL DEFAULT '',
    im_icono         BLOB         NOT NULL,
    nm_orden         INT          NOT NULL DEFAULT 0
);

-- Menús asignados a cada perfil (FrmAddMenus_Perfil).
CREATE TABLE IF NOT EXISTS ZeusFW_Perfiles_Menus (
    id_perfil INT NOT NULL,
    id_menu   INT NOT NULL,
    PRIMARY KEY (id_perfil, id_menu)
);

-- ds_password: MD5 en hexadecimal de la contraseña (ValidacionIngreso.Framework).
CREATE TABLE IF NOT EXISTS ZeusFW_Usuarios (
    id_usuario              INT AUTO_INCREMENT PRIMARY KEY,
    ds_login                VARCHAR(50)  NOT NULL UNIQUE,
    ds_password             VARCHAR(40)  NOT NULL DEFAULT '',
    ds_nombre               VARCHAR(200) NOT NULL DEFAULT '',
    ds_codigo               VARCHAR(50)  NULL,
    ds_email                VARCHAR(200) NULL,
    ds_direccion            VARCHAR(200) NULL,
    ds_telefono             VARCHAR(50)  NULL,
    id_role                 INT          NULL,
    id_perfil               INT          NULL,
    in_activo               BOOLEAN      NOT NULL DEFAULT 1,
    id_usuario_actualizador INT          NULL
);

-- Objetos de la base que cambiaron en cada versión (FrmObjetosBaseDatos).
CREATE TABLE IF NOT EXISTS ZeusFW_Objetos_Base_Datos (
    ds_objeto       VARCHAR(128) NOT NULL,
    ds_tipo         VARCHAR(20)  NOT NULL,
    ds_version      VARCHAR(20)  NOT NULL,
    ds_descripcion  VARCHAR(255) NOT NULL DEFAULT '',
    dt_modificacion DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (ds_objeto, ds_version)
);

-- Errores registrados por ManejadorErrores.
CREATE TABLE IF NOT EXISTS ZeusFW_Errores (
    id_error        INT AUTO_INCREMENT PRIMARY KEY,
    ds_codigo       VARCHAR(200) NOT NULL,
    ds_nombreForm   VARCHAR(200) NULL,
    ds_metodoError  VARCHAR(500) NULL,
    ds_tipo         VARCHAR(200) NULL,
    ds_mensajeError TEXT         NULL,
    ds_trace        TEXT         NULL,
    dt_fecha        DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Búsquedas de zBuscador (propiedad Buscador): tabla y campos que muestra FrmBusqueda, en orden.
CREATE TABLE IF NOT EXISTS ZeusFW_Busquedas (
    ds_busqueda VARCHAR(100) NOT NULL,
    ds_campo    VARCHAR(64)  NOT NULL,
    ds_tabla    VARCHAR(64)  NOT NULL,
    nm_orden    INT          NOT NULL,
    PRIMARY KEY (ds_busqueda, ds_campo)
);

DELIMITER //

-- zFrmIngreso: el usuario activo cuya contraseña coincide (con bt_Zim = 1 basta el login), o ds_error.
CREATE OR REPLACE PROCEDURE ZeusFW_Validacion_Login_Usuario(IN ds_login VARCHAR(50), IN ds_password VARCHAR(40), IN bt_Zim BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM ZeusFW_Usuarios u WHERE u.ds_login = ds_login AND u.in_activo
               AND (IFNULL(bt_Zim, 0) = 1 OR u.ds_password = ds_password)) THEN
        SELECT u.id_usuario, u.ds_login, u.ds_nombre, u.ds_codigo, u.ds_email, u.id_role, u.id_perfil
        FROM ZeusFW_Usuarios u WHERE u.ds_login = ds_login;
    ELSE
        SELECT 'Usuario o contraseña incorrectos.' AS ds_error;
    END IF;
END //

-- op getAccionesUsrActual: acciones del rol del usuario; checkRoles / checkPerfiles: id y código de cada rol / perfil;
-- U: crea o actualiza el usuario por su login.
CREATE OR REPLACE PROCEDURE ZeusFW_spUsuarios(IN op VARCHAR(30), IN id_usuario INT, IN id_usuario_actualizador INT,
    IN ds_password VARCHAR(40), IN id_role INT, IN id_perfil INT, IN ds_login VARCHAR(50), IN ds_direccion VARCHAR(200),
    IN ds_email VARCHAR(200), IN ds_nombre VARCHAR(200), IN ds_codigo VARCHAR(50), IN ds_telefono VARCHAR(50))
BEGIN
    IF op = 'getAccionesUsrActual' THEN
        SELECT p.ds_codigo FROM ZeusFW_Usuarios u
        JOIN ZeusFW_Roles r ON r.id_role = u.id_role AND r.in_activo
        JOIN ZeusFW_Roles_Acciones a ON a.id_role = r.id_role
        JOIN ZeusFW_Parametros p ON p.id_parametro = a.id_parametro
        WHERE u.id_usuario = id_usuario;
    ELSEIF op = 'checkRoles' THEN
        SELECT r.id_role, r.ds_codigo FROM ZeusFW_Roles r ORDER BY r.id_role;
    ELSEIF op = 'checkPerfiles' THEN
        SELECT p.id_perfil, p.ds_codigo FROM ZeusFW_Perfiles p ORDER BY p.id_perfil;
    ELSEIF op = 'U' THEN
        INSERT INTO ZeusFW_Usuarios (ds_login, ds_password, ds_nombre, ds_codigo, ds_email, ds_direccion, ds_telefono,
            id_role, id_perfil, id_usuario_actualizador)
        VALUES (ds_login, IFNULL(ds_password, ''), IFNULL(ds_nombre, ''), ds_codigo, ds_email, ds_direccion, ds_telefono,
            id_role, id_perfil, id_usuario_actualizador)
        ON DUPLICATE KEY UPDATE ds_password = VALUES(ds_password), ds_nombre = VALUES(ds_nombre), ds_codigo = VALUES(ds_codigo),
            ds_email = VALUES(ds_email), ds_direccion = VALUES(ds_direccion), ds_telefono = VALUES(ds_telefono),
            id_role = VALUES(id_role), id_perfil = VALUES(id_perfil), id_usuario_actualizador = VALUES(id_usuario_actualizador);
        SELECT u.id_usuario, u.ds_login, u.ds_nombre, u.id_role, u.id_perfil FROM ZeusFW_Usuarios u WHERE u.ds_login = ds_login;
    END IF;
END //

-- Aplicacion.setParametrosSistema (op S): todos los parámetros del sistema.
CREATE OR REPLACE PROCEDURE ZeusFW_spParametros(IN op VARCHAR(10))
BEGIN
    IF op = 'S' THEN
        SELECT p.id_parametro, p.ds_tipo, p.ds_codigo, p.ds_titulo, p.ds_valor FROM ZeusFW_Parametros p ORDER BY p.id_parametro;
    END IF;
END //

-- Respuesta 1 cuando la versión del ejecutable es la de la base, 0 si no.
CREATE OR REPLACE PROCEDURE ZeusFW_Verificar_Version(IN ds_version VARCHAR(20))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM ZeusFW_Parametros p WHERE p.ds_tipo = 'VERSION' AND p.ds_valor = ds_version), '1', '0') AS Respuesta;
END //

-- op S: los objetos que cambiaron en la versión actual de la base.
CREATE OR REPLACE PROCEDURE ZeusFW_Objetos_Base_Datos(IN op VARCHAR(10))
BEGIN
    IF op = 'S' THEN
        SELECT o.ds_objeto, o.ds_tipo, o.ds_version, o.ds_descripcion, o.dt_modificacion FROM ZeusFW_Objetos_Base_Datos o
        WHERE o.ds_version = (SELECT p.ds_valor FROM ZeusFW_Parametros p WHERE p.ds_tipo = 'VERSION' LIMIT 1)
        ORDER BY o.dt_modificacion DESC, o.ds_objeto;
    END IF;
END //

-- zMenuBar: los menús principales del perfil del usuario, luego sus opciones (id_padre).
CREATE OR REPLACE PROCEDURE ZeusFW_Obtener_Menu(IN id_usuario INT)
BEGIN
    SELECT m.id_menu, m.ds_titulo, m.ds_formulario, m.ds_acceso_rapido, m.im_icono FROM ZeusFW_Menus m
    JOIN ZeusFW_Perfiles_Menus pm ON pm.id_menu = m.id_menu
    JOIN ZeusFW_Usuarios u ON u.id_perfil = pm.id_perfil
    WHERE u.id_usuario = id_usuario AND m.id_padre = 0 ORDER BY m.nm_orden, m.id_menu;
    SELECT m.id_menu, m.id_padre, m.ds_titulo, m.ds_formulario, m.ds_acceso_rapido, m.im_icono FROM ZeusFW_Menus m
    JOIN ZeusFW_Perfiles_Menus pm ON pm.id_menu = m.id_menu
    JOIN ZeusFW_Usuarios u ON u.id_perfil = pm.id_perfil
    WHERE u.id_usuario = id_usuario AND m.id_padre <> 0 ORDER BY m.nm_orden, m.id_menu;
END //

-- FrmPerfiles: S carga, U guarda, D borra (no si hay usuarios con el perfil), Primero/Anterior/Siguiente/Ultimo
-- recorren por código; devuelve el perfil que queda en pantalla.
CREATE OR REPLACE PROCEDURE ZeusFW_spPerfiles(IN OP VARCHAR(20), IN ds_codigo VARCHAR(100), IN nm_nombre VARCHAR(50),
    IN ds_descripcion VARCHAR(255), IN in_activo VARCHAR(5))
BEGIN
    DECLARE v_codigo VARCHAR(100) DEFAULT ds_codigo;
    IF OP = 'U' THEN
        INSERT INTO ZeusFW_Perfiles (ds_codigo, nm_nombre, ds_descripcion, in_activo)
        VALUES (ds_codigo, nm_nombre, ds_descripcion, IFNULL(in_activo IN ('1', 'True'), 0))
        ON DUPLICATE KEY UPDATE nm_nombre = VALUES(nm_nombre), ds_descripcion = VALUES(ds_descripcion), in_activo = VALUES(in_activo);
    ELSEIF OP = 'D' THEN
        IF EXISTS (SELECT 1 FROM ZeusFW_Usuarios u JOIN ZeusFW_Perfiles p ON p.id_perfil = u.id_perfil WHERE p.ds_codigo = ds_codigo) THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El perfil tiene usuarios asignados y no se puede eliminar.';
        END IF;
        DELETE pm FROM ZeusFW_Perfiles_Menus pm JOIN ZeusFW_Perfiles p ON p.id_perfil = pm.id_perfil WHERE p.ds_codigo = ds_codigo;
        DELETE p FROM ZeusFW_Perfiles p WHERE p.ds_codigo = ds_codigo;
    ELSEIF OP = 'Primero' THEN
        SET v_codigo = (SELECT MIN(p.ds_codigo) FROM ZeusFW_Perfiles p);
    ELSEIF OP = 'Ultimo' THEN
        SET v_codigo = (SELECT MAX(p.ds_codigo) FROM ZeusFW_Perfiles p);
    ELSEIF OP = 'Siguiente' THEN
        SET v_codigo = IFNULL((SELECT MIN(p.ds_codigo) FROM ZeusFW_Perfiles p WHERE ds_codigo IS NULL OR p.ds_codigo > ds_codigo), ds_codigo);
    ELSEIF OP = 'Anterior' THEN
        SET v_codigo = IFNULL((SELECT MAX(p.ds_codigo) FROM ZeusFW_Perfiles p WHERE ds_codigo IS NULL OR p.ds_codigo < ds_codigo), ds_codigo);
    END IF;
    SELECT p.ds_codigo, p.nm_nombre, p.ds_descripcion, p.in_activo FROM ZeusFW_Perfiles p WHERE p.ds_codigo = v_codigo;
END //

-- FrmRole: como ZeusFW_spPerfiles; U guarda además las acciones marcadas de xml_acciones_de_rol
-- (<rows><row><Checked/><ColumnaValor>id_parametro</ColumnaValor></row>...). Segundo resultado: cada acción y si el rol la tiene.
CREATE OR REPLACE PROCEDURE ZeusFW_spRoles(IN OP VARCHAR(20), IN ds_codigo VARCHAR(50), IN ds_role VARCHAR(200),
    IN in_activo VARCHAR(5), IN xml_acciones_de_rol LONGTEXT)
BEGIN
    DECLARE v_codigo VARCHAR(50) DEFAULT ds_codigo;
    DECLARE v_id INT;
    DECLARE i INT DEFAULT 1;
    IF OP = 'U' THEN
        INSERT INTO ZeusFW_Roles (ds_codigo, ds_role, in_activo) VALUES (ds_codigo, ds_role, IFNULL(in_activo IN ('1', 'True'), 0))
        ON DUPLICATE KEY UPDATE ds_role = VALUES(ds_role), in_activo = VALUES(in_activo);
        SET v_id = (SELECT r.id_role FROM ZeusFW_Roles r WHERE r.ds_codigo = ds_codigo);
        DELETE a FROM ZeusFW_Roles_Acciones a WHERE a.id_role = v_id;
        WHILE i <= ExtractValue(IFNULL(xml_acciones_de_rol, ''), 'count(/rows/row)') DO
            IF ExtractValue(xml_acciones_de_rol, '/rows/row[$i]/Checked') = '1' THEN
                INSERT INTO ZeusFW_Roles_Acciones (id_role, id_parametro)
                SELECT v_id, p.id_parametro FROM ZeusFW_Parametros p
                WHERE p.ds_tipo = 'ACTION' AND p.id_parametro = ExtractValue(xml_acciones_de_rol, '/rows/row[$i]/ColumnaValor');
            END IF;
            SET i = i + 1;
        END WHILE;
    ELSEIF OP = 'D' THEN
        DELETE a FROM ZeusFW_Roles_Acciones a JOIN ZeusFW_Roles r ON r.id_role = a.id_role WHERE r.ds_codigo = ds_codigo;
        DELETE r FROM ZeusFW_Roles r WHERE r.ds_codigo = ds_codigo;
    ELSEIF OP = 'Primero' THEN
        SET v_codigo = (SELECT MIN(r.ds_codigo) FROM ZeusFW_Roles r);
    ELSEIF OP = 'Ultimo' THEN
        SET v_codigo = (SELECT MAX(r.ds_codigo) FROM ZeusFW_Roles r);
    ELSEIF OP = 'Siguiente' THEN
        SET v_codigo = IFNULL((SELECT MIN(r.ds_codigo) FROM ZeusFW_Roles r WHERE ds_codigo IS NULL OR r.ds_codigo > ds_codigo), ds_codigo);
    ELSEIF OP = 'Anterior' THEN
        SET v_codigo = IFNULL((SELECT MAX(r.ds_codigo) FROM ZeusFW_Roles r WHERE ds_codigo IS NULL OR r.ds_codigo < ds_codigo), ds_codigo);
    END IF;
    SELECT r.in_activo, r.ds_codigo, r.ds_role FROM ZeusFW_Roles r WHERE r.ds_codigo = v_codigo;
    SELECT p.id_parametro, p.ds_titulo, a.id_role IS NOT NULL AS in_habilitado FROM ZeusFW_Parametros p
    LEFT JOIN ZeusFW_Roles_Acciones a ON a.id_parametro = p.id_parametro
        AND a.id_role = (SELECT r.id_role FROM ZeusFW_Roles r WHERE r.ds_codigo = v_codigo)
    WHERE p.ds_tipo = 'ACTION' ORDER BY p.id_parametro;
END //

-- FrmAddMenus_Perfil: S carga el perfil y el árbol de menús (raíz id 0) marcando los suyos; U guarda los nodos
-- seleccionados de xml_menus (<Nodos><Nodo Id="" Seleccionado=""/>...</Nodos>).
CREATE OR REPLACE PROCEDURE ZeusFW_Asignar_Menu_Perfil(IN OP VARCHAR(20), IN ds_codigo VARCHAR(100), IN xml_menus LONGTEXT)
BEGIN
    DECLARE v_id INT DEFAULT (SELECT p.id_perfil FROM ZeusFW_Perfiles p WHERE p.ds_codigo = ds_codigo);
    DECLARE i INT DEFAULT 1;
    IF OP = 'U' THEN
        IF v_id IS NULL THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El perfil no existe.';
        END IF;
        DELETE pm FROM ZeusFW_Perfiles_Menus pm WHERE pm.id_perfil = v_id;
        WHILE i <= ExtractValue(IFNULL(xml_menus, ''), 'count(/Nodos/Nodo)') DO
            IF ExtractValue(xml_menus, '/Nodos/Nodo[$i]/@Seleccionado') = '1' THEN
                INSERT INTO ZeusFW_Perfiles_Menus (id_perfil, id_menu)
                SELECT v_id, m.id_menu FROM ZeusFW_Menus m WHERE m.id_menu = ExtractValue(xml_menus, '/Nodos/Nodo[$i]/@Id');
            END IF;
            SET i = i + 1;
        END WHILE;
    END IF;
    SELECT p.nm_nombre, p.ds_codigo FROM ZeusFW_Perfiles p WHERE p.id_perfil = v_id;
    SELECT 0 AS id_menu, -1 AS id_padre, 'Menú' AS ds_titulo, '' AS ds_descripcion, 1 AS bt_checked, 1 AS bt_nodo_raiz
    UNION ALL
    SELECT m.id_menu, m.id_padre, m.ds_titulo, m.ds_descripcion, pm.id_menu IS NOT NULL, 0 FROM ZeusFW_Menus m
    LEFT JOIN ZeusFW_Perfiles_Menus pm ON pm.id_menu = m.id_menu AND pm.id_perfil = v_id
    ORDER BY bt_nodo_raiz DESC, id_padre, id_menu;
END //

-- zPaginacion (OP P): una página de perfiles, luego la página, su tamaño y el total de páginas.
CREATE OR REPLACE PROCEDURE ZeusFW_Paginacion(IN OP VARCHAR(10), IN in_num_pagina INT, IN in_tam_pagina INT)
BEGIN
    DECLARE v_tam INT DEFAULT GREATEST(IFNULL(in_tam_pagina, 10), 1);
    DECLARE v_total INT DEFAULT GREATEST(CEIL((SELECT COUNT(*) FROM ZeusFW_Perfiles) / v_tam), 1);
    DECLARE v_pagina INT DEFAULT LEAST(GREATEST(IFNULL(in_num_pagina, 1), 1), v_total);
    DECLARE v_desde INT DEFAULT (v_pagina - 1) * v_tam;
    SELECT p.ds_codigo, p.nm_nombre, p.ds_descripcion FROM ZeusFW_Perfiles p ORDER BY p.ds_codigo LIMIT v_desde, v_tam;
    SELECT v_pagina AS in_num_pagina, v_tam AS in_tam_pagina, v_total AS in_total_paginas;
END //

-- ManejadorErrores: registra el error y lo devuelve.
CREATE OR REPLACE PROCEDURE ZeusFW_Manejar_Errores(IN ds_codigo VARCHAR(200), IN ds_nombreForm VARCHAR(200),
    IN ds_metodoError VARCHAR(500), IN ds_tipo VARCHAR(200), IN ds_mensajeError TEXT, IN ds_trace TEXT)
BEGIN
    INSERT INTO ZeusFW_Errores (ds_codigo, ds_nombreForm, ds_metodoError, ds_tipo, ds_mensajeError, ds_trace)
    VALUES (ds_codigo, ds_nombreForm, ds_metodoError, ds_tipo, ds_mensajeError, ds_trace);
    SELECT e.id_error, e.ds_codigo, e.ds_nombreForm, e.ds_metodoError, e.ds_tipo, e.ds_mensajeError, e.dt_fecha
    FROM ZeusFW_Errores e WHERE e.id_error = LAST_INSERT_ID();
END //

-- FrmBusqueda: los campos por los que se puede buscar.
CREATE OR REPLACE PROCEDURE ZeusFW_Busqueda_Parametros(IN Busqueda VARCHAR(100))
BEGIN
    SELECT b.ds_campo FROM ZeusFW_Busquedas b WHERE b.ds_busqueda = Busqueda ORDER BY b.nm_orden;
END //

-- ClsBusqueda: los campos de la búsqueda donde Parametro1 (uno de ellos, si no el primero) cumple Operador1
-- (LIKE: contiene; otro: igual) con ValorParametro1, más FiltroAdicional, hasta top filas.
CREATE OR REPLACE PROCEDURE ZeusFW_Busqueda(IN Busqueda VARCHAR(100), IN Parametro1 VARCHAR(64), IN Parametro2 VARCHAR(64),
    IN Parametro3 VARCHAR(64), IN ValorParametro1 VARCHAR(500), IN ValorParametro2 VARCHAR(500), IN ValorParametro3 VARCHAR(500),
    IN Operador1 VARCHAR(10), IN Operador2 VARCHAR(10), IN top INT, IN FiltroAdicional VARCHAR(1000))
BEGIN
    DECLARE v_tabla VARCHAR(64);
    DECLARE v_campos VARCHAR(1000);
    DECLARE v_campo VARCHAR(64);
    SELECT MAX(b.ds_tabla), GROUP_CONCAT(b.ds_campo ORDER BY b.nm_orden) INTO v_tabla, v_campos
    FROM ZeusFW_Busquedas b WHERE b.ds_busqueda = Busqueda;
    IF v_tabla IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La búsqueda no existe.';
    END IF;
    SET v_campo = IFNULL((SELECT b.ds_campo FROM ZeusFW_Busquedas b WHERE b.ds_busqueda = Busqueda AND b.ds_campo = Parametro1),
        SUBSTRING_INDEX(v_campos, ',', 1));
    SET @zfw_sql = CONCAT('SELECT ', v_campos, ' FROM ', v_tabla, ' WHERE ', v_campo,
        IF(Operador1 = 'LIKE', ' LIKE CONCAT(''%'', ?, ''%'')', ' = ?'),
        IF(IFNULL(FiltroAdicional, '') = '', '', CONCAT(' AND (', FiltroAdicional, ')')), ' ORDER BY ', v_campo, ' LIMIT ?');
    SET @zfw_valor = IFNULL(ValorParametro1, ''), @zfw_top = IFNULL(top, 1000);
    PREPARE zfw_busqueda FROM @zfw_sql;
    EXECUTE zfw_busqueda USING @zfw_valor, @zfw_top;
    DEALLOCATE PREPARE zfw_busqueda;
END //

DELIMITER ;

-- Datos iniciales: usuario admin (contraseña admin123) con el rol ADMINISTRADOR (todas las acciones) y el perfil
-- ADMIN, que ve el menú de administración.
INSERT IGNORE INTO ZeusFW_Parametros (id_parametro, ds_tipo, ds_codigo, ds_titulo, ds_valor) VALUES
    (1, 'ACTION', 'CREAR', 'Crear', NULL),
    (2, 'ACTION', 'MODIFICAR', 'Modificar', NULL),
    (3, 'ACTION', 'BORRAR', 'Borrar', NULL),
    (4, 'VERSION', 'BD', 'Versión de la base de datos', '1.0.0');

INSERT IGNORE INTO ZeusFW_Roles (id_role, ds_codigo, ds_role) VALUES (1, 'ADMINISTRADOR', 'Administrador del sistema');
INSERT IGNORE INTO ZeusFW_Roles_Acciones (id_role, id_parametro) VALUES (1, 1), (1, 2), (1, 3);

INSERT IGNORE INTO ZeusFW_Perfiles (id_perfil, ds_codigo, nm_nombre, ds_descripcion) VALUES
    (1, 'ADMIN', 'Administración', 'Administración del sistema');

INSERT IGNORE INTO ZeusFW_Menus (id_menu, id_padre, ds_titulo, ds_descripcion, ds_formulario, ds_acceso_rapido, im_icono, nm_orden) VALUES
    (1, 0, 'Administración', 'Administración del sistema', '', '', 0x89504e470d0a1a0a0000000d4948445200000010000000100103000000253d6d2200000003504c54454060a064cb78550000000c4944415408d76360200d000000300001c7aa858e0000000049454e44ae426082, 1),
    (2, 1, 'Perfiles', 'Perfiles de usuario', 'draroVel.zForms.AdmonDelSistema.FrmPerfiles', 'Control+P', 0x89504e470d0a1a0a0000000d4948445200000010000000100103000000253d6d2200000003504c54454060a064cb78550000000c4944415408d76360200d000000300001c7aa858e0000000049454e44ae426082, 1),
    (3, 1, 'Roles', 'Roles y sus acciones', 'draroVel.zForms.AdmonDelSistema.FrmRole', 'Control+R', 0x89504e470d0a1a0a0000000d4948445200000010000000100103000000253d6d2200000003504c54454060a064cb78550000000c4944415408d76360200d000000300001c7aa858e0000000049454e44ae426082, 2),
    (4, 1, 'Menús por perfil', 'Menús de cada perfil', 'draroVel.zForms.AdmonDelSistema.FrmAddMenus_Perfil', 'Control+M', 0x89504e470d0a1a0a0000000d4948445200000010000000100103000000253d6d2200000003504c54454060a064cb78550000000c4944415408d76360200d000000300001c7aa858e0000000049454e44ae426082, 3),
    (5, 1, 'Configuración ZIM', 'Conexión con ZIM', 'draroVel.zForms.AdmonDelSistema.FrmConfiguracionZimSettings', '', 0x89504e470d0a1a0a0000000d4948445200000010000000100103000000253d6d2200000003504c54454060a064cb78550000000c4944415408d76360200d000000300001c7aa858e0000000049454e44ae426082, 4);
INSERT IGNORE INTO ZeusFW_Perfiles_Menus (id_perfil, id_menu) VALUES (1, 1), (1, 2), (1, 3), (1, 4), (1, 5);

INSERT IGNORE INTO ZeusFW_Usuarios (id_usuario, ds_login, ds_password, ds_nombre, ds_codigo, id_role, id_perfil) VALUES
    (1, 'admin', '0192023a7bbd73250516f069df18b500', 'Administrador', 'admin', 1, 1);

INSERT IGNORE INTO ZeusFW_Busquedas (ds_busqueda, ds_campo, ds_tabla, nm_orden) VALUES
    ('ZeusFW_Perfiles', 'ds_codigo', 'ZeusFW_Perfiles', 1), ('ZeusFW_Perfiles', 'nm_nombre', 'ZeusFW_Perfiles', 2),
    ('ZeusFW_Role', 'ds_codigo', 'ZeusFW_Roles', 1), ('ZeusFW_Role', 'ds_role', 'ZeusFW_Roles', 2);

INSERT IGNORE INTO ZeusFW_Objetos_Base_Datos (ds_objeto, ds_tipo, ds_version, ds_descripcion) VALUES
    ('ZeusFW_Usuarios', 'TABLE', '1.0.0', 'Usuarios del framework'),
    ('ZeusFW_Validacion_Login_Usuario', 'PROCEDURE', '1.0.0', 'Ingreso de usuarios');
