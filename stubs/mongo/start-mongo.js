// Stand-in host for the cloud document store (a MongoDB cluster) that 002_ValdeTia's sync timer
// writes to through MongoDB.Driver. Not a rebuilt server: it hands on to the served npm package
// @push.rocks/smartmongo, whose CongoDB speaks the MongoDB wire protocol and keeps the data in memory.
// Usage: node start-mongo.js PORT   (binds 127.0.0.1; connect with mongodb://127.0.0.1:PORT/DBNAME)
const port = parseInt(process.argv[2] || '27017', 10);

import('@push.rocks/smartmongo').then(async ({ congodb }) => {
  const server = new congodb.CongoServer({ host: '127.0.0.1', port, storage: 'memory' });
  // CongoDB's memory store keys documents by ObjectId and refuses any other _id; the project's
  // models carry a string _id (their ID), so other _id values are kept under a key of their own.
  const store = server.getStorage();
  const isOid = (id) => id != null && id._bsontype === 'ObjectId';
  const key = (id) => (isOid(id) ? id.toHexString() : 'v:' + JSON.stringify(id));
  const insertOne = store.insertOne.bind(store);
  store.insertOne = async (db, coll, doc) => {
    if (doc._id == null || isOid(doc._id)) return insertOne(db, coll, doc);
    const docs = store.ensureCollection(db, coll);
    if (docs.has(key(doc._id))) throw new Error('Duplicate key error: _id ' + key(doc._id));
    docs.set(key(doc._id), { ...doc });
    return docs.get(key(doc._id));
  };
  store.findById = async (db, coll, id) => store.ensureCollection(db, coll).get(key(id)) || null;
  store.updateById = async (db, coll, id, doc) => {
    const docs = store.ensureCollection(db, coll);
    if (!docs.has(key(id))) return false;
    docs.set(key(id), doc);
    return true;
  };
  store.deleteById = async (db, coll, id) => store.ensureCollection(db, coll).delete(key(id));

  await server.start();
  console.log('document store stand-in listening on ' + server.getConnectionUri());
  const stop = () => server.stop().then(() => process.exit(0));
  process.on('SIGINT', stop);
  process.on('SIGTERM', stop);
}).catch((err) => {
  console.error(err);
  process.exit(1);
});
