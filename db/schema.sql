-- Every table of the BL layer, plus the catalog rows that no BL call writes. Loaded by db/setup.sh.

-- Security and common
create table PERFIL (PerfilId uuid primary key default gen_random_uuid(), Nombre varchar(100) not null);
create table USUARIO (UsuarioId serial primary key, Login varchar(50) not null unique, Password varchar(50) not null, Nombres varchar(150),
    Email varchar(150), PerfilId uuid references PERFIL, Estado boolean not null default true);
create table MENU (MenuId uuid primary key default gen_random_uuid(), Nombre varchar(100) not null, Url varchar(200), PadreId uuid references MENU, Orden int);
create table PERFIL_MENU (PerfilId uuid references PERFIL on delete cascade, MenuId uuid references MENU, primary key (PerfilId, MenuId));
create table TIPO_CAMBIO (Fecha date primary key, Compra numeric(10,4), Venta numeric(10,4));
create table DEPARTAMENTO (DepartamentoId uuid primary key default gen_random_uuid(), Nombre varchar(100) not null);
create table PROVINCIA (ProvinciaId uuid primary key default gen_random_uuid(), DepartamentoId uuid references DEPARTAMENTO, Nombre varchar(100) not null);
create table DISTRITO (DistritoId uuid primary key default gen_random_uuid(), ProvinciaId uuid references PROVINCIA, Nombre varchar(100) not null);

insert into MENU (Nombre, Orden) values ('Seguridad', 1), ('Solicitudes', 2), ('RDC', 3), ('Pruebas QA', 4), ('Fuentes y pases', 5), ('Mantenimiento', 6);
insert into MENU (Nombre, Url, PadreId, Orden)
select h.Nombre, h.Url, m.MenuId, h.Orden from MENU m join (values
    ('Seguridad', 'Usuarios', 'Usuarios.aspx', 1), ('Seguridad', 'Perfiles', 'Perfiles.aspx', 2),
    ('Solicitudes', 'Solicitudes', 'Solicitudes.aspx', 1), ('Solicitudes', 'Capacity', 'Capacity.aspx', 2), ('Solicitudes', 'Gantt', 'Gantt.aspx', 3),
    ('RDC', 'Registro de RDC', 'RDC.aspx', 1), ('RDC', 'Reprogramaciones', 'Reprogramacion.aspx', 2),
    ('Pruebas QA', 'Planes de prueba', 'PlanPrueba.aspx', 1), ('Pruebas QA', 'Observaciones', 'Observacion.aspx', 2), ('Pruebas QA', 'Certificados', 'Certificado.aspx', 3),
    ('Fuentes y pases', 'Fuentes', 'Fuentes.aspx', 1), ('Fuentes y pases', 'Pases de emergencia', 'Emergencia.aspx', 2), ('Fuentes y pases', 'Reversiones', 'Reversa.aspx', 3),
    ('Mantenimiento', 'Equipos', 'Equipos.aspx', 1), ('Mantenimiento', 'Solicitudes de mantenimiento', 'Mantenimiento.aspx', 2)
) h(Padre, Nombre, Url, Orden) on h.Padre = m.Nombre;

insert into DEPARTAMENTO (Nombre) select unnest(array['Amazonas', 'Áncash', 'Apurímac', 'Arequipa', 'Ayacucho', 'Cajamarca', 'Callao', 'Cusco',
    'Huancavelica', 'Huánuco', 'Ica', 'Junín', 'La Libertad', 'Lambayeque', 'Lima', 'Loreto', 'Madre de Dios', 'Moquegua', 'Pasco', 'Piura',
    'Puno', 'San Martín', 'Tacna', 'Tumbes', 'Ucayali']);
insert into PROVINCIA (DepartamentoId, Nombre) select DepartamentoId, unnest(array['Lima', 'Barranca', 'Cajatambo', 'Canta', 'Cañete', 'Huaral',
    'Huarochirí', 'Huaura', 'Oyón', 'Yauyos']) from DEPARTAMENTO where Nombre = 'Lima';
insert into DISTRITO (ProvinciaId, Nombre) select ProvinciaId, unnest(array['Ancón', 'Ate', 'Barranco', 'Breña', 'Carabayllo', 'Chaclacayo',
    'Chorrillos', 'Cieneguilla', 'Comas', 'El Agustino', 'Independencia', 'Jesús María', 'La Molina', 'La Victoria', 'Lima', 'Lince', 'Los Olivos',
    'Lurigancho', 'Lurín', 'Magdalena del Mar', 'Miraflores', 'Pachacámac', 'Pucusana', 'Pueblo Libre', 'Puente Piedra', 'Punta Hermosa',
    'Punta Negra', 'Rímac', 'San Bartolo', 'San Borja', 'San Isidro', 'San Juan de Lurigancho', 'San Juan de Miraflores', 'San Luis',
    'San Martín de Porres', 'San Miguel', 'Santa Anita', 'Santa María del Mar', 'Santa Rosa', 'Santiago de Surco', 'Surquillo',
    'Villa El Salvador', 'Villa María del Triunfo']) from PROVINCIA where Nombre = 'Lima';

-- Requests and planning
create table SOLICITUD (Cod_Sol serial primary key, Nom_Sol varchar(200), Des_Sol text, Fec_Sol timestamp, Cod_Usu int, Cod_JP int, Cod_JQA int,
    Cod_Desa int, Est_Sol int, Motivo text, Espec_Tecnicas text, Tie_Desa numeric(10,2), Usu_Aud int, Fec_Aud timestamp);
create table CAPACITY (Cod_Capacity serial primary key, Cod_Sol int references SOLICITUD, Cod_Usu int, Horas numeric(10,2), Fec_Ini timestamp,
    Fec_Fin timestamp, Usu_Aud int, Fec_Aud timestamp);
create table GANTT (Cod_Gant serial primary key, Cod_Sol int references SOLICITUD, Actividad varchar(200), Fec_Ini timestamp, Fec_Fin timestamp,
    Cod_Usu int, Usu_Aud int, Fec_Aud timestamp);

-- Change requests. Est_Rdc: 1 tentative, 2 approved, 3 in development, 4 in QA testing, 5 in user testing, 6 in production, 7 cancelled.
create table RDC (Cod_Rdc serial primary key, Cod_Sol int references SOLICITUD, Tit_Rdc varchar(200), Des_Rdc text, Fec_Rdc timestamp,
    Est_Rdc int not null default 1, Motivo text, Cod_AQA int, Cod_CCNN int, Cod_JP int, Cod_JQA int, Cod_Usu int, Cod_Desa int, Fec_Ini timestamp,
    Fec_Fin timestamp, Eva_Tecnica text, Eva_Funcional text, Cambios_QA text, Resultados_QA text, Cambios_Prod text, Resultados_Prod text,
    Fec_PaseProduccion timestamp, Considerar text, Accion_Tomar text, Fec_EnvioQA timestamp, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_RDC (Cod_Rdc int references RDC, Nro_Det int, Des_Det text, Fec_Ini timestamp, Fec_Fin timestamp, primary key (Cod_Rdc, Nro_Det));
create table ACCION_RDC (Cod_Rdc int references RDC, PerfilId uuid references PERFIL, Cambios text, Resultados text, Est_Resultados int,
    Ruta_Observaciones varchar(300), primary key (Cod_Rdc, PerfilId));
create table CONTENIDO_RDC (Cod_Cont serial primary key, Cod_Rdc int references RDC, Des_Cont text, Usu_Aud int, Fec_Aud timestamp);
create table MOTIVO_REPROGRAMACION (Cod_Mot serial primary key, Des_Mot varchar(200) not null);
create table REPROGRAMACION_RDC (Cod_Rep serial primary key, Cod_Rdc int references RDC, Cod_Mot int references MOTIVO_REPROGRAMACION,
    Fec_Ini_Ant timestamp, Fec_Fin_Ant timestamp, Fec_Ini_Nue timestamp, Fec_Fin_Nue timestamp, Fec_Rep timestamp, Usu_Aud int, Fec_Aud timestamp);

insert into MOTIVO_REPROGRAMACION (Des_Mot) values ('Cambio de alcance'), ('Falta de recursos'), ('Demora del usuario'), ('Incidencia en producción');

-- QA testing
create table PLAN_PRUEBA (Cod_Plan serial primary key, Cod_Rdc int references RDC, Des_Plan text, Fec_Plan timestamp, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_PLAN_PRUEBA (Cod_Plan int references PLAN_PRUEBA, Fase int, Actividad varchar(200), Fec_Ini timestamp, Fec_Fin timestamp, Cod_Usu int);
create table CHECKLIST_PRUEBA (Nro_Check serial primary key, Cod_Rdc int references RDC, Fec_Check timestamp, Observacion text, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_CHECKLIST_PRUEBA (Nro_Check int references CHECKLIST_PRUEBA, Item int, Descripcion text, Cumple boolean, primary key (Nro_Check, Item));
create table MAESTRO_OBSERVACION (Nro_Obs serial primary key, Cod_Rdc int references RDC, Des_Obs text, Fec_Obs timestamp, Usu_Aud int, Fec_Aud timestamp);
create table MAESTRO_CASO_PRUEBA (Nro_Caso serial primary key, Nro_Obs int references MAESTRO_OBSERVACION, Des_Caso text, Resultado_Esperado text,
    Usu_Aud int, Fec_Aud timestamp);
create table INFORME_OBSERVACION (Cod_InfObs serial primary key, Cod_Rdc int references RDC, Modulo int, Motivo varchar(200), Des_InfObs text,
    Fec_InfObs timestamp, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_OBSERVACION (Nro_Caso serial primary key, Cod_InfObs int references INFORME_OBSERVACION, Des_Obs text, Cod_Desa int, Replica text,
    Fec_Det timestamp);
create table CERTIFICADO_TRANSAC (Cod_Certi serial primary key, Cod_Rdc int references RDC, Resultado varchar(100), Observacion text, Fec_Certi timestamp,
    Usu_Aud int, Fec_Aud timestamp);
create table TAREA_QA_EFECTIVA (Cod_Tarea serial primary key, Cod_Usu int, Cod_Rdc int references RDC, Fecha timestamp, Horas numeric(10,2),
    Des_Tarea text, Usu_Aud int, Fec_Aud timestamp);

-- Sources and passes. SOLICITUD_FUENTE.Cod_Sol is the RDC that the source request serves.
create table FUENTE (Cod_Fue serial primary key, Nom_Fue varchar(200) not null, Rut_Fue varchar(300), Des_Fue text, Est_Fue int);
create table SOLICITUD_FUENTE (Cod_SolFue serial primary key, Cod_Sol int references RDC, Rut_SolFue varchar(300), Est_SolFue int, Fec_SolFue timestamp,
    Cod_Usu int, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_SOLICITUD_FUENTE (Cod_SolFue int references SOLICITUD_FUENTE on delete cascade, Cod_Fue int references FUENTE, Est_FueSol int,
    Obs_Fue text, primary key (Cod_SolFue, Cod_Fue));
create table HISTORIAL_FUENTE (Cod_His serial primary key, Cod_SolFue int references SOLICITUD_FUENTE on delete cascade, Cod_Fue int references FUENTE,
    Est_His int, Obs_His text, Fec_His timestamp);
create table SOLICITUD_EMERGENCIA (Cod_Sol_Emergencia serial primary key, Cod_Rdc int references RDC, Des_Sol_Eme text, Cod_Usu int, Fec_Sol_Eme timestamp,
    Est_Sol_Eme int, Resultados text, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_SOLICITUD_EMERGENCIA (Cod_Sol_Emergencia int references SOLICITUD_EMERGENCIA on delete cascade, Cod_Fue int references FUENTE, Obs_Det text,
    primary key (Cod_Sol_Emergencia, Cod_Fue));
create table SOLICITUD_REVERSA (Cod_Sol_Reversa serial primary key, Cod_Rdc int references RDC, Motivo text, Cod_Usu int, Fec_Sol_Rev timestamp,
    Est_Sol_Rev int, Comentario_JP text, Observaciones text, Resultados text, Usu_Aud int, Fec_Aud timestamp);
create table DETALLE_SOLICITUD_REVERSA (Cod_Sol_Reversa int references SOLICITUD_REVERSA on delete cascade, Cod_Fue int references FUENTE, Fec_Nue timestamp, Fec_Ant timestamp);

-- Maintenance. Eliminar sets Estado false; Obtener lists active rows only.
create table TIPO_EQUIPO (IDTipoEquipo serial primary key, Nombre varchar(100) not null);
create table MODELO (IDModelo serial primary key, IDTipoEquipo int references TIPO_EQUIPO, Nombre varchar(100) not null);
create table EQUIPO (IDEquipo serial primary key, IDModelo int references MODELO, Serie varchar(100), Descripcion text, Estado boolean not null default true);
create table TECNICO (IDTecnico serial primary key, Nombres varchar(150), Telefono varchar(30), Estado boolean not null default true);
create table SOLICITUD_MANTENIMIENTO (IDSolicitud serial primary key, IDEquipo int references EQUIPO, IDTecnico int references TECNICO, Fecha timestamp,
    Descripcion text, Estado boolean not null default true);

insert into TIPO_EQUIPO (Nombre) values ('Computadora'), ('Impresora'), ('Servidor');
insert into MODELO (IDTipoEquipo, Nombre) select t.IDTipoEquipo, m.Nombre from TIPO_EQUIPO t join (values ('Computadora', 'Escritorio estándar'),
    ('Computadora', 'Portátil 14 pulgadas'), ('Impresora', 'Láser monocromática'), ('Impresora', 'Multifuncional color'), ('Servidor', 'Torre'),
    ('Servidor', 'Rack 1U')) m(Tipo, Nombre) on m.Tipo = t.Nombre;
